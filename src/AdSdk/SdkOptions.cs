/*
 * Holds three option values that Newtonsoft.Json fills from a JSON object under the keys
 * "meditation_autoinit", "must_af_callback" and "mmp_channel", and that the rest of the SDK reads
 * back. Each public property and every numbered Get/Set method reads or writes one of three
 * private fields directly, so a value written through any of them is seen by all the others. No
 * method checks or clamps its input, and no call order is required. A key missing from the JSON
 * leaves that field's initializer value in place.
 */
using System.Collections.Generic;
using OPS.Obfuscator.Attribute;

using Newtonsoft.Json;

namespace AdSdk
{
	[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
	[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
	public class SdkOptions
	{
		/// <summary>
		/// Newtonsoft matches the JSON key "meditation_autoinit" to this property through its
		/// setter. Any int is stored as given, so {"meditation_autoinit": 0} replaces the default 2
		/// with 0.
		/// </summary>
		[JsonProperty("meditation_autoinit")]
		[NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		[NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public int MeditationAutoInit
		{
			[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
			[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
			get
			{
				return _meditationAutoInit;
			}
			[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
			[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
			set
			{
				_meditationAutoInit = value;
			}
		}

		/// <summary>
		/// Uses the same mapping for "must_af_callback". When the JSON omits the key, reads keep
		/// returning the field's default of 1.
		/// </summary>
		[JsonProperty("must_af_callback")]
		[NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		[NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public int MustAfCallback
		{
			[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
			[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
			get
			{
				return _mustAfCallback;
			}
			[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
			[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
			set
			{
				_mustAfCallback = value;
			}
		}

		/// <summary>
		/// Maps "mmp_channel" to a list of strings. On a fresh instance the field is null, so
		/// Newtonsoft builds a new list. If a list was already assigned, Newtonsoft's default
		/// object-creation handling reuses it and appends the JSON entries instead of replacing it.
		/// </summary>
		[JsonProperty("mmp_channel")]
		[NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		[NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public List<string> Channels
		{
			[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
			[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
			get
			{
				return _channels;
			}
			[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
			[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
			set
			{
				_channels = value;
			}
		}

		/// <summary>
		/// Default used until JSON or a setter supplies another value. A fresh instance reports 2
		/// from the property and from every GetMeditationAutoInit method.
		/// </summary>
		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		private int _meditationAutoInit = 2;
		/// <summary>
		/// Default of 1, returned by MustAfCallback and every GetMustAfCallback method until
		/// something writes the field.
		/// </summary>
		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		private int _mustAfCallback     = 1;
		/// <summary>
		/// Has no initializer, so Channels returns null unless JSON or a setter has given it a
		/// list. Readers should handle null before iterating.
		/// </summary>
		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		private List<string> _channels;

		/// <summary>
		/// Writes the same field as the MustAfCallback setter without a range check. For example,
		/// -5 is stored and later read back as -5.
		/// </summary>
		public void SetMustAfCallbackOverload1(int value)
		{
			_mustAfCallback = value;
		}

		/// <summary>
		/// Returns the same value as the MeditationAutoInit getter. Every numbered
		/// GetMeditationAutoInit method reads this one field, so they never differ from each other.
		/// </summary>
		public int GetMeditationAutoInitOverload1()
		{
			return _meditationAutoInit;
		}

		public int GetMeditationAutoInitOverload2()
		{
			return _meditationAutoInit;
		}

		public int GetMeditationAutoInitOverload3()
		{
			return _meditationAutoInit;
		}

		/// <summary>
		/// Stores the caller's list reference itself, not a copy, so later Add or Remove calls on
		/// that list change what Channels returns. Passing null puts the field back to its unset
		/// state.
		/// </summary>
		public void SetChannelsOverload1(List<string> value)
		{
			_channels = value;
		}

		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public int GetMeditationAutoInitOverload4()
		{
			return _meditationAutoInit;
		}

		/// <summary>
		/// Reads the field shared with the MustAfCallback property, so it reflects whichever setter
		/// or JSON load wrote last.
		/// </summary>
		public int GetMustAfCallbackOverload1()
		{
			return _mustAfCallback;
		}

		public void SetMustAfCallbackOverload2(int value)
		{
			_mustAfCallback = value;
		}

		public void SetMustAfCallbackOverload3(int value)
		{
			_mustAfCallback = value;
		}

		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public void SetChannelsOverload2(List<string> value)
		{
			_channels = value;
		}

		public void SetMustAfCallbackOverload4(int value)
		{
			_mustAfCallback = value;
		}

		public int GetMustAfCallbackOverload2()
		{
			return _mustAfCallback;
		}

		/// <summary>
		/// Overwrites any value loaded from "meditation_autoinit". A later deserialization into the
		/// same instance would overwrite it again.
		/// </summary>
		public void SetMeditationAutoInitOverload1(int value)
		{
			_meditationAutoInit = value;
		}

		public int GetMustAfCallbackOverload3()
		{
			return _mustAfCallback;
		}

		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public void SetMustAfCallbackOverload5(int value)
		{
			_mustAfCallback = value;
		}

		public void SetChannelsOverload3(List<string> value)
		{
			_channels = value;
		}

		public void SetMustAfCallbackOverload6(int value)
		{
			_mustAfCallback = value;
		}

		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public int GetMeditationAutoInitOverload5()
		{
			return _meditationAutoInit;
		}

		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public int GetMeditationAutoInitOverload6()
		{
			return _meditationAutoInit;
		}

		public void SetMustAfCallbackOverload7(int value)
		{
			_mustAfCallback = value;
		}

		/// <summary>
		/// Like every SetChannels method, replaces the whole reference. A list held by an earlier
		/// caller is no longer seen here.
		/// </summary>
		public void SetChannelsOverload4(List<string> value)
		{
			_channels = value;
		}

		public void SetMeditationAutoInitOverload2(int value)
		{
			_meditationAutoInit = value;
		}

		public void SetMustAfCallbackOverload8(int value)
		{
			_mustAfCallback = value;
		}

		public int GetMustAfCallbackOverload4()
		{
			return _mustAfCallback;
		}

		public void SetMustAfCallbackOverload9(int value)
		{
			_mustAfCallback = value;
		}

		public void SetChannelsOverload5(List<string> value)
		{
			_channels = value;
		}

		public int GetMustAfCallbackOverload5()
		{
			return _mustAfCallback;
		}

		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public int GetMustAfCallbackOverload6()
		{
			return _mustAfCallback;
		}

		public void SetChannelsOverload6(List<string> value)
		{
			_channels = value;
		}

		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public void SetMustAfCallbackOverload10(int value)
		{
			_mustAfCallback = value;
		}

		/// <summary>
		/// Reflects the latest write. For example, after SetMeditationAutoInitOverload2(3) this
		/// returns 3.
		/// </summary>
		public int GetMeditationAutoInitOverload7()
		{
			return _meditationAutoInit;
		}

		public void SetChannelsOverload7(List<string> value)
		{
			_channels = value;
		}

		public void SetChannelsOverload8(List<string> value)
		{
			_channels = value;
		}

		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public void SetChannelsOverload9(List<string> value)
		{
			_channels = value;
		}

		public int GetMustAfCallbackOverload7()
		{
			return _mustAfCallback;
		}

		public int GetMustAfCallbackOverload8()
		{
			return _mustAfCallback;
		}

		public int GetMeditationAutoInitOverload8()
		{
			return _meditationAutoInit;
		}

		public int GetMustAfCallbackOverload9()
		{
			return _mustAfCallback;
		}

		public void SetChannelsOverload10(List<string> value)
		{
			_channels = value;
		}

		/// <summary>
		/// Returns the value last stored by any SetMustAfCallback method, the property setter or
		/// JSON, or 1 if nothing has written it.
		/// </summary>
		public int GetMustAfCallbackOverload10()
		{
			return _mustAfCallback;
		}

		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public void SetChannelsOverload11(List<string> value)
		{
			_channels = value;
		}

		[NotObfuscatedCause("Belonging property gets skipped: Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
		public void SetChannelsOverload12(List<string> value)
		{
			_channels = value;
		}

		public int GetMeditationAutoInitOverload9()
		{
			return _meditationAutoInit;
		}

		public void SetMustAfCallbackOverload11(int value)
		{
			_mustAfCallback = value;
		}

		public int GetMeditationAutoInitOverload10()
		{
			return _meditationAutoInit;
		}

		/// <summary>
		/// Last of the Channels setters, and like the others it stores null or an empty list
		/// unchanged. An empty list differs from null for callers that test Channels == null.
		/// </summary>
		public void SetChannelsOverload13(List<string> value)
		{
			_channels = value;
		}
	}

}
