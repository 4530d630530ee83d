/*
 * Handles values that the SDK's remote config leaves in its cache. ProcessConfigCache pairs each
 * config key with two methods of the shared CallbackCache instance: one that takes the cached
 * value and one that takes no arguments. Those methods act only on static SdkManager members: they
 * fire the init callback with a success flag, raise DataReceived or InitCompleted2, or pass text
 * to the debug, A/B-test and ad-source parsers. They also set retryCount and
 * AnalyticsReporter.MinimumThreshold, which persist after the call. BizConfigState reads one list
 * field out of a JSON object as RevenueInfo records and hands them to its ItemsParsed listeners.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using OPS.Obfuscator.Attribute;
using Strings;

namespace AdSdk
{
	public partial class SdkManager
	{
		/// <summary>Hands each value the remote config left in the cache to its handler; a missing one goes to its fallback.</summary>
		private static void ProcessConfigCache()
		{
			// The six keys are handled one after another in this fixed order. For
			// DictionaryListKey the value handler raises DataReceived with the first list entry,
			// and the fallback registers the current DataReceived delegate as a listener instead.
			TryInvokeCached(DictionaryListKey, CallbackCache.Instance.DispatchItems, CallbackCache.Instance.FlushItems);
			// The stringConfigKey value goes to ParseAdSource, and the fallback only logs a
			// warning. settingsKey on the next line is paired the same way, with
			// ApplyDebugSetting.
			TryInvokeCached(stringConfigKey, CallbackCache.Instance.RelayPayload, CallbackCache.Instance.LogSecondaryStatus);
			TryInvokeCached(settingsKey, CallbackCache.Instance.RelayMessage, CallbackCache.Instance.LogPrimaryStatus);
			// FetchSettings runs on both paths: ApplyCountSetting ends by calling it after trying
			// to read retryCount, and the fallback calls it directly. A missing count therefore
			// still leads to a settings fetch, with retryCount left as it was.
			TryInvokeCached(DictJsonVariableKey, CallbackCache.Instance.ApplyCountSetting, FetchSettings);
			// A present value is passed to DispatchConfigItems and then fires InitCompleted2 at
			// once. The fallback only hands InitCompleted2 to SubscribeInit and does not invoke it
			// here.
			TryInvokeCached(listKey, CallbackCache.Instance.StoreAndNotify, CallbackCache.Instance.TriggerCompletion);
			// A present ActiveKey value reports success to initCallback with that value as the
			// text. A missing one reports false with a fixed message.
			TryInvokeCached(ActiveKey, CallbackCache.Instance.BroadcastText6, CallbackCache.Instance.ReportFailure);
		}

		private sealed partial class CallbackCache
		{
			/// <summary>
			/// Passes the raw text unchanged to ApplyAbTestConfig and does nothing else.
			/// </summary>
			internal void ApplyConfigText(string text)
			{
				SdkManager.ApplyAbTestConfig(text);
			}

			/// <summary>
			/// Fallback paired with settingsKey in ProcessConfigCache. It logs a fixed warning and
			/// changes no state.
			/// </summary>
			internal void LogPrimaryStatus()
			{
				DebugLogger.LogWarningReport(StringTable.sqKSGNuE());
			}

			internal void BroadcastText(string text)
			{
				// Reports success to the init callback. The null-conditional call does nothing
				// when no callback has been assigned, so the text is lost in that case.
				SdkManager.initCallback?.Invoke(true, text);
			}

			internal void BroadcastText2(string text)
			{
				SdkManager.initCallback?.Invoke(true, text);
			}

			internal void ReportFailure()
			{
				// Fallback for ActiveKey. It reports false to the init callback with a fixed
				// message and does nothing if the callback is null.
				SdkManager.initCallback?.Invoke(false, StringTable.yQu23YxU());
			}

			internal void LogSecondaryStatus()
			{
				DebugLogger.LogWarningReport(StringTable.RuZCtO_b());
			}

			internal void RelayMessage(object value)
			{
				// The as-cast turns any non-string value into null before it reaches
				// ApplyDebugSetting, so a number or an object is not converted to text.
				SdkManager.ApplyDebugSetting(value as string);
			}

			/// <summary>
			/// Parses json as a flat object and looks for the field named by
			/// StringTable.OSnFa28I(). If that field's text parses as a float, for example 0.25 or
			/// "0.25", MinimumThreshold becomes 0.25. If the field exists but does not parse, as
			/// with "abc", only the first info line is logged and the threshold keeps its old
			/// value. A missing field, or json that is the literal null, logs the cio message
			/// instead.
			/// </summary>
			internal void ApplyFloatSetting(string json)
			{
				Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
				object obj;
				if (dictionary != null && dictionary.TryGetValue(StringTable.OSnFa28I(), out obj))
				{
					DebugLogger.LogInfoPortion(StringTable.VtHsEf17() + json);
					float num;
					// float.TryParse without a culture argument uses the current culture, so
					// "0.25" can fail to parse where the decimal separator is a comma.
					if (float.TryParse(obj.ToString(), out num))
					{
						DebugLogger.LogInfoPortion(string.Format(StringTable.fnbuoGx3(), num));
						AnalyticsReporter.MinimumThreshold = num;
						return;
					}
				}
				else
				{
					DebugLogger.LogInfoPortion(StringTable.cio());
				}
			}

			internal void RelayMessage2(string text)
			{
				SdkManager.ApplyDebugSetting(text);
			}

			internal void RelayMessage3(string text)
			{
				SdkManager.ApplyDebugSetting(text);
			}

			internal void LogPendingStatus()
			{
				DebugLogger.LogWarningReport(StringTable.cin());
			}

			internal void LogQueuedStatus()
			{
				DebugLogger.LogWarningReport(StringTable.kl1oNKck());
			}

			/// <summary>
			/// Only entry 0 of the list reaches DataReceived, and any further entries are ignored.
			/// A value that is not a List of dictionaries becomes null, and DataReceived is raised
			/// with null.
			/// </summary>
			internal void DispatchItems(object items)
			{
				List<Dictionary<string, object>> list = items as List<Dictionary<string, object>>;
				SdkManager.DataReceived?.Invoke(list?[0]);
			}

			internal void LogRetryStatus()
			{
				DebugLogger.LogWarningReport(StringTable.QKQkCmFQ());
			}

			internal void ReportWarning()
			{
				SdkManager.initCallback?.Invoke(false, StringTable.Ruily5s3());
			}

			internal void ReportNotice()
			{
				SdkManager.initCallback?.Invoke(false, StringTable.GetString10());
			}

			internal void DispatchItems2(object items)
			{
				List<Dictionary<string, object>> list = items as List<Dictionary<string, object>>;
				SdkManager.DataReceived?.Invoke(list?[0]);
			}

			internal void RelayMessage4(string text)
			{
				SdkManager.ApplyDebugSetting(text);
			}

			internal void LogAlertStatus()
			{
				DebugLogger.LogWarningReport(StringTable.rNKANtgh());
			}

			internal void LogPrimaryStatus2()
			{
				DebugLogger.LogWarningReport(StringTable.sqKSGNuE());
			}

			internal void RelayMessage5(string text)
			{
				SdkManager.ApplyDebugSetting(text);
			}

			internal void LogRetryStatus2()
			{
				DebugLogger.LogWarningReport(StringTable.QKQkCmFQ());
			}

			internal void LogRetryStatus3()
			{
				DebugLogger.LogWarningReport(StringTable.QKQkCmFQ());
			}

			internal void ReportWarning2()
			{
				SdkManager.initCallback?.Invoke(false, StringTable.Ruily5s3());
			}

			internal void LogPrimaryStatus3()
			{
				DebugLogger.LogWarningReport(StringTable.sqKSGNuE());
			}

			/// <summary>
			/// Passes the DataReceived delegate as it is at this moment. Delegates are immutable,
			/// so handlers added to DataReceived later are not part of what RegisterDataListener
			/// receives.
			/// </summary>
			internal void FlushItems()
			{
				SdkManager.RegisterDataListener(SdkManager.DataReceived);
			}

			internal void FlushItems2()
			{
				SdkManager.RegisterDataListener(SdkManager.DataReceived);
			}

			/// <summary>
			/// Hands the current InitCompleted2 delegate to SubscribeInit. As with FlushItems, that
			/// is a snapshot of the handlers attached right now.
			/// </summary>
			internal void TriggerCompletion()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			internal void TriggerCompletion2()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			/// <summary>
			/// Looks for DictJsonVariableKey inside the value, the same key the value was cached
			/// under, so the value is expected to be a dictionary that contains its own key. For
			/// example, a count of 3 or "3" sets retryCount to 3, while "3.5" fails int.TryParse
			/// and leaves retryCount unchanged.
			/// </summary>
			internal void ApplyCountSetting(object settings)
			{
				Dictionary<string, object> dictionary = settings as Dictionary<string, object>;
				object obj;
				int num;
				if (dictionary != null && dictionary.TryGetValue(SdkManager.DictJsonVariableKey, out obj) && int.TryParse(obj.ToString(), out num))
				{
					SdkManager.retryCount = num;
					DebugLogger.LogInfoPortion(string.Format(StringTable.bLMQoAbm(), SdkManager.retryCount));
				}
				// Runs whether or not the count was read, so a fetch always follows this handler.
				SdkManager.FetchSettings();
			}

			internal void DispatchItems3(object items)
			{
				List<Dictionary<string, object>> list = items as List<Dictionary<string, object>>;
				SdkManager.DataReceived?.Invoke(list?[0]);
			}

			internal void ApplyCountSetting2(object settings)
			{
				Dictionary<string, object> dictionary = settings as Dictionary<string, object>;
				object obj;
				int num;
				if (dictionary != null && dictionary.TryGetValue(SdkManager.DictJsonVariableKey, out obj) && int.TryParse(obj.ToString(), out num))
				{
					SdkManager.retryCount = num;
					DebugLogger.LogInfoPortion(string.Format(StringTable.bLMQoAbm(), SdkManager.retryCount));
				}
				SdkManager.FetchSettings();
			}

			internal void BroadcastText4(string text)
			{
				SdkManager.initCallback?.Invoke(true, text);
			}

			internal void LogHint()
			{
				DebugLogger.LogInfoPortion(StringTable.cip());
			}

			internal void RelayMessage6(string text)
			{
				SdkManager.ApplyDebugSetting(text);
			}

			/// <summary>
			/// Paired with stringConfigKey in ProcessConfigCache. A non-string value reaches
			/// ParseAdSource as null.
			/// </summary>
			internal void RelayPayload(object value)
			{
				SdkManager.ParseAdSource(value as string);
			}

			internal void TriggerCompletion3()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			internal void RelayPayload2(object value)
			{
				SdkManager.ParseAdSource(value as string);
			}

			/// <summary>
			/// Works like ApplyFloatSetting but reads the field named by StringTable.KCaHwi4z() and
			/// logs with a different set of messages. It writes the same MinimumThreshold field.
			/// </summary>
			internal void ApplyFloatSetting2(string json)
			{
				Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
				object obj;
				if (dictionary != null && dictionary.TryGetValue(StringTable.KCaHwi4z(), out obj))
				{
					DebugLogger.LogInfoPortion(StringTable.vagm02rY() + json);
					float num;
					if (float.TryParse(obj.ToString(), out num))
					{
						DebugLogger.LogInfoPortion(string.Format(StringTable.yD0t9aVI(), num));
						AnalyticsReporter.MinimumThreshold = num;
						return;
					}
				}
				else
				{
					DebugLogger.LogInfoPortion(StringTable.MQvLBgj0());
				}
			}

			internal void TriggerCompletion4()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			internal void RelayMessage7(object value)
			{
				SdkManager.ApplyDebugSetting(value as string);
			}

			internal void TriggerCompletion5()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			internal void RelayMessage8(object value)
			{
				SdkManager.ApplyDebugSetting(value as string);
			}

			internal void ApplyFloatSetting3(string json)
			{
				Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
				object obj;
				if (dictionary != null && dictionary.TryGetValue(StringTable.OSnFa28I(), out obj))
				{
					DebugLogger.LogInfoPortion(StringTable.VtHsEf17() + json);
					float num;
					if (float.TryParse(obj.ToString(), out num))
					{
						DebugLogger.LogInfoPortion(string.Format(StringTable.fnbuoGx3(), num));
						AnalyticsReporter.MinimumThreshold = num;
						return;
					}
				}
				else
				{
					DebugLogger.LogInfoPortion(StringTable.cio());
				}
			}

			internal void TriggerCompletion6()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			internal void LogPendingStatus2()
			{
				DebugLogger.LogWarningReport(StringTable.cin());
			}

			internal void RelayPayload3(object value)
			{
				SdkManager.ParseAdSource(value as string);
			}

			internal void TriggerCompletion7()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			internal void TriggerCompletion8()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			/// <summary>
			/// Works like ApplyCountSetting, including the unconditional FetchSettings call at the
			/// end. Only the format string for its info log differs.
			/// </summary>
			internal void ApplyCountSetting3(object settings)
			{
				Dictionary<string, object> dictionary = settings as Dictionary<string, object>;
				object obj;
				int num;
				if (dictionary != null && dictionary.TryGetValue(SdkManager.DictJsonVariableKey, out obj) && int.TryParse(obj.ToString(), out num))
				{
					SdkManager.retryCount = num;
					DebugLogger.LogInfoPortion(string.Format(StringTable.HlL_nEXs(), SdkManager.retryCount));
				}
				SdkManager.FetchSettings();
			}

			internal void BroadcastText5(string text)
			{
				SdkManager.initCallback?.Invoke(true, text);
			}

			internal void DispatchItems4(object items)
			{
				List<Dictionary<string, object>> list = items as List<Dictionary<string, object>>;
				SdkManager.DataReceived?.Invoke(list?[0]);
			}

			internal void FlushItems3()
			{
				SdkManager.RegisterDataListener(SdkManager.DataReceived);
			}

			internal void TriggerCompletion9()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			internal void LogQueuedStatus2()
			{
				DebugLogger.LogWarningReport(StringTable.kl1oNKck());
			}

			internal void RelayPayload4(object value)
			{
				SdkManager.ParseAdSource(value as string);
			}

			internal void LogRecordStatus()
			{
				DebugLogger.LogWarningReport(StringTable.kGEEkDlR());
			}

			internal void TriggerCompletion10()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			internal void RelayMessage9(object value)
			{
				SdkManager.ApplyDebugSetting(value as string);
			}

			internal void FlushItems4()
			{
				SdkManager.RegisterDataListener(SdkManager.DataReceived);
			}

			internal void RelayMessage10(string text)
			{
				SdkManager.ApplyDebugSetting(text);
			}

			internal void LogMetaStatus()
			{
				DebugLogger.LogWarningReport(StringTable.OkDecsVj());
			}

			internal void DispatchItems5(object items)
			{
				List<Dictionary<string, object>> list = items as List<Dictionary<string, object>>;
				SdkManager.DataReceived?.Invoke(list?[0]);
			}

			internal void LogQueuedStatus3()
			{
				DebugLogger.LogWarningReport(StringTable.kl1oNKck());
			}

			internal void DispatchItems6(object items)
			{
				List<Dictionary<string, object>> list = items as List<Dictionary<string, object>>;
				SdkManager.DataReceived?.Invoke(list?[0]);
			}

			internal void LogMetaStatus2()
			{
				DebugLogger.LogWarningReport(StringTable.OkDecsVj());
			}

			internal void LogQueuedStatus4()
			{
				DebugLogger.LogWarningReport(StringTable.kl1oNKck());
			}

			/// <summary>
			/// Handler for ActiveKey. Any non-string value still reports success, but with a null
			/// text.
			/// </summary>
			internal void BroadcastText6(object value)
			{
				string text = value as string;
				SdkManager.initCallback?.Invoke(true, text);
			}

			/// <summary>
			/// The items go to DispatchConfigItems before InitCompleted2 fires. Whatever that call
			/// sets up is therefore in place when the completion handlers run. A non-list value is
			/// passed on as null.
			/// </summary>
			internal void StoreAndNotify(object items)
			{
				SdkManager.DispatchConfigItems(items as List<Dictionary<string, object>>);
				SdkManager.InitCompleted2?.Invoke();
			}

			internal void RelayMessage11(string text)
			{
				SdkManager.ApplyDebugSetting(text);
			}

			internal void LogPrimaryStatus4()
			{
				DebugLogger.LogWarningReport(StringTable.sqKSGNuE());
			}

			internal void ReportFailure2()
			{
				SdkManager.initCallback?.Invoke(false, StringTable.yQu23YxU());
			}

			internal void LogPrimaryStatus5()
			{
				DebugLogger.LogWarningReport(StringTable.sqKSGNuE());
			}

			internal void RelayMessage12(string text)
			{
				SdkManager.ApplyDebugSetting(text);
			}

			internal void DispatchItems7(object items)
			{
				List<Dictionary<string, object>> list = items as List<Dictionary<string, object>>;
				SdkManager.DataReceived?.Invoke(list?[0]);
			}

			internal void ReportNotice2()
			{
				SdkManager.initCallback?.Invoke(false, StringTable.GetString10());
			}

			internal void DispatchItems8(object items)
			{
				List<Dictionary<string, object>> list = items as List<Dictionary<string, object>>;
				SdkManager.DataReceived?.Invoke(list?[0]);
			}

			internal void FlushItems5()
			{
				SdkManager.RegisterDataListener(SdkManager.DataReceived);
			}

			/// <summary>
			/// Reports false to the init callback with the DeAtGz0w message.
			/// </summary>
			internal void ReportPending()
			{
				SdkManager.initCallback?.Invoke(false, StringTable.DeAtGz0w());
			}

			internal void StoreAndNotify2(object items)
			{
				SdkManager.DispatchConfigItems(items as List<Dictionary<string, object>>);
				SdkManager.InitCompleted2?.Invoke();
			}

			internal void RelayMessage13(string text)
			{
				SdkManager.ApplyDebugSetting(text);
			}

			internal void ApplyFloatSetting4(string json)
			{
				Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
				object obj;
				if (dictionary != null && dictionary.TryGetValue(StringTable.KCaHwi4z(), out obj))
				{
					DebugLogger.LogInfoPortion(StringTable.vagm02rY() + json);
					float num;
					if (float.TryParse(obj.ToString(), out num))
					{
						DebugLogger.LogInfoPortion(string.Format(StringTable.yD0t9aVI(), num));
						AnalyticsReporter.MinimumThreshold = num;
						return;
					}
				}
				else
				{
					DebugLogger.LogInfoPortion(StringTable.MQvLBgj0());
				}
			}

			internal void LogHint2()
			{
				DebugLogger.LogInfoPortion(StringTable.cip());
			}

			internal void DispatchItems9(object items)
			{
				List<Dictionary<string, object>> list = items as List<Dictionary<string, object>>;
				SdkManager.DataReceived?.Invoke(list?[0]);
			}

			internal void RelayMessage14(object value)
			{
				SdkManager.ApplyDebugSetting(value as string);
			}

			internal void BroadcastText7(object value)
			{
				string text = value as string;
				SdkManager.initCallback?.Invoke(true, text);
			}

			internal void TriggerCompletion11()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			internal void RelayMessage15(object value)
			{
				SdkManager.ApplyDebugSetting(value as string);
			}

			internal void TriggerCompletion12()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			internal void StoreAndNotify3(object items)
			{
				SdkManager.DispatchConfigItems(items as List<Dictionary<string, object>>);
				SdkManager.InitCompleted2?.Invoke();
			}

			internal void RelayMessage16(string text)
			{
				SdkManager.ApplyDebugSetting(text);
			}

			internal void DispatchItems10(object items)
			{
				List<Dictionary<string, object>> list = items as List<Dictionary<string, object>>;
				SdkManager.DataReceived?.Invoke(list?[0]);
			}

			internal void TriggerCompletion13()
			{
				SdkManager.SubscribeInit(SdkManager.InitCompleted2);
			}

			internal void ApplyFloatSetting5(string json)
			{
				Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
				object obj;
				if (dictionary != null && dictionary.TryGetValue(StringTable.KCaHwi4z(), out obj))
				{
					DebugLogger.LogInfoPortion(StringTable.vagm02rY() + json);
					float num;
					if (float.TryParse(obj.ToString(), out num))
					{
						DebugLogger.LogInfoPortion(string.Format(StringTable.yD0t9aVI(), num));
						AnalyticsReporter.MinimumThreshold = num;
						return;
					}
				}
				else
				{
					DebugLogger.LogInfoPortion(StringTable.MQvLBgj0());
				}
			}

			internal void LogSecondaryStatus2()
			{
				DebugLogger.LogWarningReport(StringTable.RuZCtO_b());
			}

			/// <summary>
			/// The one instance that ProcessConfigCache uses to bind every handler and fallback.
			/// Its methods act only on static SdkManager members, so all bindings share that state.
			/// </summary>
			public static readonly CallbackCache Instance = new CallbackCache();

			internal void BroadcastText8(object value)
			{
				string text = value as string;
				SdkManager.initCallback?.Invoke(true, text);
			}

			/// <summary>
			/// In spite of its name, this reports false to the init callback, using the cim
			/// message.
			/// </summary>
			internal void ReportDone()
			{
				SdkManager.initCallback?.Invoke(false, StringTable.cim());
			}

			internal void RelayMessage17(object value)
			{
				SdkManager.ApplyDebugSetting(value as string);
			}

			internal void RelayMessage18(object value)
			{
				SdkManager.ApplyDebugSetting(value as string);
			}

			internal void DispatchItems11(object items)
			{
				List<Dictionary<string, object>> list = items as List<Dictionary<string, object>>;
				SdkManager.DataReceived?.Invoke(list?[0]);
			}

			internal void ApplyCountSetting4(object settings)
			{
				Dictionary<string, object> dictionary = settings as Dictionary<string, object>;
				object obj;
				int num;
				if (dictionary != null && dictionary.TryGetValue(SdkManager.DictJsonVariableKey, out obj) && int.TryParse(obj.ToString(), out num))
				{
					SdkManager.retryCount = num;
					DebugLogger.LogInfoPortion(string.Format(StringTable.bLMQoAbm(), SdkManager.retryCount));
				}
				SdkManager.FetchSettings();
			}

			internal void LogHint3()
			{
				DebugLogger.LogInfoPortion(StringTable.cip());
			}

			internal void ReportPending2()
			{
				SdkManager.initCallback?.Invoke(false, StringTable.DeAtGz0w());
			}

			internal void LogAlertStatus2()
			{
				DebugLogger.LogWarningReport(StringTable.rNKANtgh());
			}

			internal void RelayMessage19(object value)
			{
				SdkManager.ApplyDebugSetting(value as string);
			}

			internal void LogMetaStatus3()
			{
				DebugLogger.LogWarningReport(StringTable.OkDecsVj());
			}

			internal void RelayMessage20(string text)
			{
				SdkManager.ApplyDebugSetting(text);
			}

			internal void RelayMessage21(string text)
			{
				SdkManager.ApplyDebugSetting(text);
			}

			internal void ApplyCountSetting5(object settings)
			{
				Dictionary<string, object> dictionary = settings as Dictionary<string, object>;
				object obj;
				int num;
				if (dictionary != null && dictionary.TryGetValue(SdkManager.DictJsonVariableKey, out obj) && int.TryParse(obj.ToString(), out num))
				{
					SdkManager.retryCount = num;
					DebugLogger.LogInfoPortion(string.Format(StringTable.bLMQoAbm(), SdkManager.retryCount));
				}
				SdkManager.FetchSettings();
			}

			internal void LogSecondaryStatus3()
			{
				DebugLogger.LogWarningReport(StringTable.RuZCtO_b());
			}

			internal void ReportWarning3()
			{
				SdkManager.initCallback?.Invoke(false, StringTable.Ruily5s3());
			}

			internal void BroadcastText9(string text)
			{
				SdkManager.initCallback?.Invoke(true, text);
			}

			internal void LogHint4()
			{
				DebugLogger.LogInfoPortion(StringTable.cip());
			}

			internal void ReportDone2()
			{
				SdkManager.initCallback?.Invoke(false, StringTable.cim());
			}
		}

		[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		[NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
		[NotObfuscatedCause("Namespace: Is a nested class and has no namespace.")]
		private sealed partial class BizConfigState
		{
			/// <summary>
			/// Raised once for each successful parse, with the whole list and before any item is
			/// logged. Listeners get the same list object that is then enumerated for logging.
			/// </summary>
			public Action<List<RevenueInfo>> ItemsParsed;

			/// <summary>
			/// Reads a JSON object and takes the field named by StringTable.n3Ra5Fa2(). Newtonsoft
			/// gives a nested array back as a token, so it is turned into JSON text again and
			/// deserialized a second time as List&lt;RevenueInfo&gt;. Given an array of two
			/// records, listeners receive both and two info lines follow. An empty array raises
			/// ItemsParsed with an empty list and logs nothing. A missing field logs ISWUFjqo.
			/// </summary>
			internal void ParseItems(string json)
			{
				Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
				object obj;
				if (dictionary != null && dictionary.TryGetValue(StringTable.n3Ra5Fa2(), out obj))
				{
					List<RevenueInfo> items = JsonConvert.DeserializeObject<List<RevenueInfo>>(obj.ToString());
					if (items != null)
					{
						// Listeners run before the per-item logging, so anything a listener adds
						// to or removes from the list shows up in the loop below.
						ItemsParsed?.Invoke(items);
						foreach (RevenueInfo item in items)
						{
							// Each record is placed into the template through string.Format, which
							// uses RevenueInfo's ToString.
							DebugLogger.LogInfoPortion(string.Format(StringTable.fNyrhEXB(), item));
						}
					}
				}
				else
				{
					DebugLogger.LogInfoPortion(StringTable.ISWUFjqo());
				}
			}

			/// <summary>
			/// Follows the same steps as ParseItems, but reads the field named by
			/// StringTable.ExZ939kp() and logs with cir and cis. ParseItems5 and ParseItems6 use
			/// this same field and these same messages.
			/// </summary>
			internal void ParseItems2(string json)
			{
				Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
				object obj;
				if (dictionary != null && dictionary.TryGetValue(StringTable.ExZ939kp(), out obj))
				{
					List<RevenueInfo> items = JsonConvert.DeserializeObject<List<RevenueInfo>>(obj.ToString());
					if (items != null)
					{
						ItemsParsed?.Invoke(items);
						foreach (RevenueInfo item in items)
						{
							DebugLogger.LogInfoPortion(string.Format(StringTable.cir(), item));
						}
					}
				}
				else
				{
					DebugLogger.LogInfoPortion(StringTable.cis());
				}
			}


			/// <summary>
			/// Follows the same steps as ParseItems, with the field named by StringTable.Nel8tchI()
			/// and its own item and missing-field messages.
			/// </summary>
			internal void ParseItems4(string json)
			{
				Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
				object obj;
				if (dictionary != null && dictionary.TryGetValue(StringTable.Nel8tchI(), out obj))
				{
					List<RevenueInfo> items = JsonConvert.DeserializeObject<List<RevenueInfo>>(obj.ToString());
					if (items != null)
					{
						ItemsParsed?.Invoke(items);
						foreach (RevenueInfo item in items)
						{
							DebugLogger.LogInfoPortion(string.Format(StringTable.jEG6vBCl(), item));
						}
					}
				}
				else
				{
					DebugLogger.LogInfoPortion(StringTable.TfTGvnX2());
				}
			}

			internal void ParseItems5(string json)
			{
				Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
				object obj;
				if (dictionary != null && dictionary.TryGetValue(StringTable.ExZ939kp(), out obj))
				{
					List<RevenueInfo> items = JsonConvert.DeserializeObject<List<RevenueInfo>>(obj.ToString());
					if (items != null)
					{
						ItemsParsed?.Invoke(items);
						foreach (RevenueInfo item in items)
						{
							DebugLogger.LogInfoPortion(string.Format(StringTable.cir(), item));
						}
					}
				}
				else
				{
					DebugLogger.LogInfoPortion(StringTable.cis());
				}
			}

			internal void ParseItems6(string json)
			{
				Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
				object obj;
				if (dictionary != null && dictionary.TryGetValue(StringTable.ExZ939kp(), out obj))
				{
					List<RevenueInfo> items = JsonConvert.DeserializeObject<List<RevenueInfo>>(obj.ToString());
					if (items != null)
					{
						ItemsParsed?.Invoke(items);
						foreach (RevenueInfo item in items)
						{
							DebugLogger.LogInfoPortion(string.Format(StringTable.cir(), item));
						}
					}
				}
				else
				{
					DebugLogger.LogInfoPortion(StringTable.cis());
				}
			}

			/// <summary>
			/// Follows the same steps as ParseItems, with the field named by StringTable.ciq().
			/// Each record is logged with rD7wBexy, and a missing field logs BvvJOwrT.
			/// </summary>
			internal void ParseItems7(string json)
			{
				Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
				object obj;
				if (dictionary != null && dictionary.TryGetValue(StringTable.ciq(), out obj))
				{
					List<RevenueInfo> items = JsonConvert.DeserializeObject<List<RevenueInfo>>(obj.ToString());
					if (items != null)
					{
						ItemsParsed?.Invoke(items);
						foreach (RevenueInfo item in items)
						{
							DebugLogger.LogInfoPortion(string.Format(StringTable.rD7wBexy(), item));
						}
					}
				}
				else
				{
					DebugLogger.LogInfoPortion(StringTable.BvvJOwrT());
				}
			}
		}
	}
}
