/*
 * Loads an assembly by a stored name, finds a static delegate field on a type inside it through
 * reflection, and appends OnEventLogged to that field's delegate. Events raised through that field
 * are then echoed to the debug log and, when they carry parameters, passed to
 * AnalyticsReporter.SendEvent5. The seven public Attach methods run the same steps and differ only
 * in the BindingFlags used to look up the field and in which log strings they write. All of them
 * read the three name fields, which are set once when the class initializes. No call order is
 * needed, but each successful call adds one more copy of the handler.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Strings;
namespace AdSdk
{
	[
		OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings."),
		OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")
	]
	public class RemoteLogBridge
	{
		/// <summary>
		/// Assembly, type and field names used by every Attach method; assigned once at type
		/// initialization and never changed afterwards.
		/// </summary>
		private static readonly string assemblyName = StringTable.CachedString469();
		private static readonly string typeName = StringTable.CachedString470();
		private static readonly string fieldName = StringTable.CachedString471();
		public static void AttachDeclaredStaticLogHook()
		{
			Assembly assembly = null;
			try
			{
				// Only a load failure is reported: any exception is caught and the method returns
				// before it touches the type or field.
				assembly = Assembly.Load(RemoteLogBridge.assemblyName);
			}
			catch (Exception)
			{
				DebugLogger.LogWarningReport(StringTable.CachedString474());
				return;
			}
			// A missing type or field ends the method silently, with no log entry.
			Type type = assembly.GetType(RemoteLogBridge.typeName);
			if (type == null)
			{
				return;
			}
			// Case-insensitive name match limited to non-public static fields.
			FieldInfo field = type.GetField(RemoteLogBridge.fieldName, BindingFlags.IgnoreCase | BindingFlags.Static | BindingFlags.NonPublic);
			if (field == null)
			{
				return;
			}
			Action<string, Dictionary<string, string>> value = new Action<string, Dictionary<string, string>>(OnEventLogged);
			// Delegate.Combine returns the new handler alone when the field holds null, otherwise
			// a new list with the existing handlers first and OnEventLogged last. Calling any
			// Attach method twice therefore leaves two copies, and each event is logged and sent
			// twice.
			var value2 = (Action<string, Dictionary<string, string>>)Delegate.Combine((Delegate)field.GetValue(null), value);
			// Combine builds a new delegate and leaves the field unchanged, so this write-back is
			// what actually installs the hook.
			field.SetValue(null, value2);
			DebugLogger.LogInfoPortion(StringTable.CachedString475());
		}
		public static void AttachMixedAccessLogHook()
		{
			Assembly assembly = null;
			try
			{
				assembly = Assembly.Load(RemoteLogBridge.assemblyName);
			}
			catch (Exception)
			{
				DebugLogger.LogWarningReport(StringTable.CachedString474());
				return;
			}
			Type type = assembly.GetType(RemoteLogBridge.typeName);
			if (type == null)
			{
				return;
			}
			// Complementing the mask sets Static, Public and NonPublic among other bits and leaves
			// Instance and IgnoreCase clear, so this is a case-sensitive match on a static field
			// of either visibility.
			FieldInfo field = type.GetField(RemoteLogBridge.fieldName, ~(BindingFlags.IgnoreCase | BindingFlags.Instance));
			if (field == null)
			{
				return;
			}
			Action<string, Dictionary<string, string>> value = new Action<string, Dictionary<string, string>>(OnEventLogged);
			var value2 = (Action<string, Dictionary<string, string>>)Delegate.Combine((Delegate)field.GetValue(null), value);
			field.SetValue(null, value2);
			DebugLogger.LogInfoPortion(StringTable.CachedString475());
		}
		public static void AttachInstanceLogHook()
		{
			Assembly assembly = null;
			try
			{
				assembly = Assembly.Load(RemoteLogBridge.assemblyName);
			}
			catch (Exception)
			{
				// Uses a different warning and success string pair from the two methods above;
				// AttachPublicStaticLogHook uses the same pair.
				DebugLogger.LogWarningReport(StringTable.CachedString466());
				return;
			}
			Type type = assembly.GetType(RemoteLogBridge.typeName);
			if (type == null)
			{
				return;
			}
			// Despite the method name, Instance is not set, so only static fields of either
			// visibility match, case-sensitively.
			FieldInfo field = type.GetField(RemoteLogBridge.fieldName, BindingFlags.FlattenHierarchy | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (field == null)
			{
				return;
			}
			Action<string, Dictionary<string, string>> value = new Action<string, Dictionary<string, string>>(OnEventLogged);
			var value2 = (Action<string, Dictionary<string, string>>)Delegate.Combine((Delegate)field.GetValue(null), value);
			field.SetValue(null, value2);
			DebugLogger.LogInfoPortion(StringTable.CachedString467());
		}
		public static void AttachPublicStaticLogHook()
		{
			Assembly assembly = null;
			try
			{
				assembly = Assembly.Load(RemoteLogBridge.assemblyName);
			}
			catch (Exception)
			{
				DebugLogger.LogWarningReport(StringTable.CachedString466());
				return;
			}
			Type type = assembly.GetType(RemoteLogBridge.typeName);
			if (type == null)
			{
				return;
			}
			// The narrowest lookup: a public static field whose name matches exactly.
			FieldInfo field = type.GetField(RemoteLogBridge.fieldName, BindingFlags.Public | BindingFlags.Static);
			if (field == null)
			{
				return;
			}
			Action<string, Dictionary<string, string>> value = new Action<string, Dictionary<string, string>>(OnEventLogged);
			var value2 = (Action<string, Dictionary<string, string>>)Delegate.Combine((Delegate)field.GetValue(null), value);
			field.SetValue(null, value2);
			DebugLogger.LogInfoPortion(StringTable.CachedString467());
		}
		public static void AttachNonPublicLogHook()
		{
			Assembly assembly = null;
			try
			{
				assembly = Assembly.Load(RemoteLogBridge.assemblyName);
			}
			catch (Exception)
			{
				DebugLogger.LogWarningReport(StringTable.CachedString474());
				return;
			}
			Type type = assembly.GetType(RemoteLogBridge.typeName);
			if (type == null)
			{
				return;
			}
			// Leaves Static and NonPublic set and clears Public and IgnoreCase, so only a
			// non-public static field with an exact name matches.
			FieldInfo field = type.GetField(RemoteLogBridge.fieldName, ~(BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase | BindingFlags.DeclaredOnly));
			if (field == null)
			{
				return;
			}
			Action<string, Dictionary<string, string>> value = new Action<string, Dictionary<string, string>>(OnEventLogged);
			var value2 = (Action<string, Dictionary<string, string>>)Delegate.Combine((Delegate)field.GetValue(null), value);
			field.SetValue(null, value2);
			DebugLogger.LogInfoPortion(StringTable.CachedString475());
		}
		public static void AttachLogHookAllAccess()
		{
			Assembly assembly = null;
			try
			{
				assembly = Assembly.Load(RemoteLogBridge.assemblyName);
			}
			catch (Exception)
			{
				DebugLogger.LogWarningReport(StringTable.CachedString474());
				return;
			}
			Type type = assembly.GetType(RemoteLogBridge.typeName);
			if (type == null)
			{
				return;
			}
			// The complement keeps IgnoreCase, Static and NonPublic set and clears Public, so the
			// match is case-insensitive and excludes public fields.
			FieldInfo field = type.GetField(RemoteLogBridge.fieldName, ~(BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy));
			if (field == null)
			{
				return;
			}
			Action<string, Dictionary<string, string>> value = new Action<string, Dictionary<string, string>>(OnEventLogged);
			var value2 = (Action<string, Dictionary<string, string>>)Delegate.Combine((Delegate)field.GetValue(null), value);
			field.SetValue(null, value2);
			DebugLogger.LogInfoPortion(StringTable.CachedString475());
		}
		/// <summary>
		/// Handler appended to the remote delegate; it receives whatever name and parameter
		/// dictionary the other assembly passes when it invokes the field.
		/// </summary>
		private static void OnEventLogged(string eventName, Dictionary<string, string> parameters)
		{
			// The name is always logged; a null eventName concatenates as empty, leaving just the
			// prefix.
			DebugLogger.LogInfoPortion(StringTable.CachedString468() + eventName);
			// Events with null parameters are logged but never forwarded to analytics.
			if (parameters != null)
			{
			    AnalyticsReporter.SendEvent5(eventName, parameters);
			}
		}
		public static void AttachIgnoreCaseLogHook()
		{
			Assembly assembly = null;
			try
			{
				assembly = Assembly.Load(RemoteLogBridge.assemblyName);
			}
			catch (Exception)
			{
				DebugLogger.LogWarningReport(StringTable.CachedString474());
				return;
			}
			Type type = assembly.GetType(RemoteLogBridge.typeName);
			if (type == null)
			{
				return;
			}
			// Clearing only Instance and DeclaredOnly leaves Static, Public, NonPublic and
			// IgnoreCase set, making this the broadest case-insensitive static lookup of the
			// seven.
			FieldInfo field = type.GetField(RemoteLogBridge.fieldName, ~(BindingFlags.Instance | BindingFlags.DeclaredOnly));
			if (field == null)
			{
				return;
			}
			Action<string, Dictionary<string, string>> value = new Action<string, Dictionary<string, string>>(OnEventLogged);
			var value2 = (Action<string, Dictionary<string, string>>)Delegate.Combine((Delegate)field.GetValue(null), value);
			field.SetValue(null, value2);
			DebugLogger.LogInfoPortion(StringTable.CachedString475());
		}
	}
}
