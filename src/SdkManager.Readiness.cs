/*
 * Gathers remote configuration and drives the SDK's ready state. Three payload methods share one
 * body: each parses a payload into config groups, copies the values of six known keys into
 * configCache, then hands the cache to ProcessConfigCache. The listener methods add or remove
 * delegates on static events without locking. The RunOrDefer methods and the two readiness methods
 * share syncLock, isReady and onReady, so CompleteInit either runs at once or waits for readiness.
 * ParseChannelsJson fills currentConfig from a JSON object, and CallbackCache holds reusable
 * delegates and small forwarding handlers.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AdSdk
{
	public partial class SdkManager
	{
		/// <summary>
		/// Keeps the raw payload in ConfigText, then reads every variable of every parsed group.
		/// Each key is checked by its own if, and configCache.TryAdd keeps the first value stored
		/// for a key, so a repeat of that key in a later group is ignored.
		/// AssignGroupIdsToVariables runs on a group before its variables are read.
		/// </summary>
		private static void ApplyConfigPayload(string payload)
		{
			DebugLogger.LogInfoPortion("[Config] OnDLCallbackSuccess: " + payload);
			ConfigText = payload;
			foreach (ABConfigData abconfigData in ConfigParser.ParseConfigList(payload))
			{
				abconfigData.AssignGroupIdsToVariables();
				foreach (VariableData variableData in abconfigData.variableDatas)
				{
					// The single dictionary is stored as a one-element list, the same value type
					// the listKey branch stores.
					if (variableData.Key.Equals(DictionaryListKey))
					{
						Dictionary<string, object> value = variableData.GetValue();
						DebugLogger.LogInfoPortion(string.Concat(new string[]
						{
							"[firebase] key: ",
							DictionaryListKey,
							" value: ",
							JsonConvert.SerializeObject(value)
						}));
						// An empty dictionary is not cached, so the key stays absent from
						// configCache.
						if (value.Count > 0)
						{
							configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>>
							{
								value
							});
						}
					}
					// Every entry is logged, but the list is cached only if it holds at least one
					// dictionary.
					if (variableData.Key.Equals(listKey))
					{
						List<Dictionary<string, object>> values = variableData.GetValues();
						foreach (Dictionary<string, object> dictionary in values)
						{
							DebugLogger.LogInfoPortion("[firebase] key: " + listKey + " value: " + JsonConvert.SerializeObject(dictionary));
						}
						if (values.Count > 0)
						{
							configCache.TryAdd(variableData.Key, values);
						}
					}
					// String-valued keys are cached as their raw JSON text, and a null or empty
					// text is skipped.
					if (variableData.Key.Equals(stringConfigKey))
					{
						DebugLogger.LogInfoPortion("[Config] key: " + stringConfigKey + " value: " + variableData.Json);
						if (!string.IsNullOrEmpty(variableData.Json))
						{
							configCache.TryAdd(variableData.Key, variableData.Json);
						}
					}
					// Unlike the other string keys, this one is turned into a dictionary before it
					// is cached.
					if (variableData.Key.Equals(DictJsonVariableKey))
					{
						DebugLogger.LogInfoPortion("[Config] key: " + DictJsonVariableKey + " value: " + variableData.Json);
						if (!string.IsNullOrEmpty(variableData.Json))
						{
							Dictionary<string, object> value2 = JsonConvert.DeserializeObject<Dictionary<string, object>>(variableData.Json);
							configCache.TryAdd(variableData.Key, value2);
						}
					}
					if (variableData.Key.Equals(ActiveKey))
					{
						DebugLogger.LogInfoPortion("[Config] key: " + ActiveKey + " value: " + variableData.Json);
						if (!string.IsNullOrEmpty(variableData.Json))
						{
							configCache.TryAdd(variableData.Key, variableData.Json);
						}
					}
					if (variableData.Key.Equals(settingsKey))
					{
						DebugLogger.LogInfoPortion("[firebase] key: " + settingsKey + " value: " + variableData.Json);
						if (!string.IsNullOrEmpty(variableData.Json))
						{
							configCache.TryAdd(variableData.Key, variableData.Json);
						}
					}
				}
			}
			DebugLogger.LogInfoPortion(string.Format("[JsonSerialization]: OnFireBaseCallbackSuccess -- > DispatchDataToBilling, count ={0}", configCache.Count));
			// Runs only after every group has been read, so the cache is complete when it is
			// processed.
			ProcessConfigCache();
		}

		public static void RequestConfigValues(Action<Dictionary<string, object>> a)
		{
			FetchVariables2(a);
		}

		/// <summary>
		/// Reads the event, builds the combined delegate and swaps it in only if the field still
		/// holds the value that was read. If another thread changed it in between, CompareExchange
		/// returns the new value and the loop tries again. AddSuccessListener and
		/// AddCompletionListener add to the same InitCompleted event.
		/// </summary>
		public static void AddReadyListener3(Action listener)
		{
			Action action = InitCompleted;
			Action action2;
			do
			{
				action2 = action;
				Action value = (Action)Delegate.Combine(action2, listener);
				action = Interlocked.CompareExchange<Action>(ref InitCompleted, value, action2);
			}
			while (action != action2);
		}

		/// <summary>
		/// Uses the same retry loop as the add methods. Delegate.Remove drops the last occurrence
		/// of the listener and leaves the list unchanged if the listener is absent.
		/// </summary>
		public static void RemoveErrorListener(Action listener)
		{
			Action action = InitCompleted2;
			Action action2;
			do
			{
				action2 = action;
				Action value = (Action)Delegate.Remove(action2, listener);
				action = Interlocked.CompareExchange<Action>(ref InitCompleted2, value, action2);
			}
			while (action != action2);
		}

		private static void LogCompletion()
		{
			DebugLogger.LogInfoPortion("[AFSigner]: Default Parser");
			ProcessConfigCache();
		}

		/// <summary>
		/// Initialization still goes on through FinishInitialization2 after the warning.
		/// </summary>
		private static void LogFailureAndContinue()
		{
			DebugLogger.LogWarningReport("[JsonParser]-> Got Response, Extraction Failed");
			FinishInitialization2();
		}

		/// <summary>
		/// Listeners receive currentConfig when MarkReadyAndNotify2 or FinalizeReadiness runs.
		/// </summary>
		public static void AddConfigListener2(Action<SdkOptions> listener)
		{
			Action<SdkOptions> action = AdConfigReceived;
			Action<SdkOptions> action2;
			do
			{
				action2 = action;
				Action<SdkOptions> value = (Action<SdkOptions>)Delegate.Combine(action2, listener);
				action = Interlocked.CompareExchange<Action<SdkOptions>>(ref AdConfigReceived, value, action2);
			}
			while (action != action2);
		}

		public static void AddAdSourceListener5(Action<AdSourceData> listener)
		{
			Action<AdSourceData> action = AdSourceLoaded;
			Action<AdSourceData> action2;
			do
			{
				action2 = action;
				Action<AdSourceData> value = (Action<AdSourceData>)Delegate.Combine(action2, listener);
				action = Interlocked.CompareExchange<Action<AdSourceData>>(ref AdSourceLoaded, value, action2);
			}
			while (action != action2);
		}

		public static void AddSuccessListener(Action listener)
		{
			Action action = InitCompleted;
			Action action2;
			do
			{
				action2 = action;
				Action value = (Action)Delegate.Combine(action2, listener);
				action = Interlocked.CompareExchange<Action>(ref InitCompleted, value, action2);
			}
			while (action != action2);
		}

		/// <summary>
		/// The isReady check and the write to onReady happen under the same syncLock that the
		/// readiness methods use, so a call can't fall between the flag being set and onReady being
		/// drained. Before readiness, repeated calls just overwrite onReady, so CompleteInit is
		/// queued once.
		/// </summary>
		public static void RunOrDeferInit(bool force)
		{
			lock (syncLock)
			{
				if (isReady)
				{
					CompleteInit();
					return;
				}
				onReady = new Action(CompleteInit);
			}
		}

		private static void LogDoneAndFinish()
		{
			DebugLogger.LogInfoPortion("[JsonParser]->IsFetched");
			ProcessConfigCache();
		}

		public static void RemoveErrorHandler(Action listener)
		{
			Action action = InitCompleted2;
			Action action2;
			do
			{
				action2 = action;
				Action value = (Action)Delegate.Remove(action2, listener);
				action = Interlocked.CompareExchange<Action>(ref InitCompleted2, value, action2);
			}
			while (action != action2);
		}

		public static void RequestChannelList(Action<List<RevenueInfo>> callback)
		{
			FetchProducts(callback);
		}

		/// <summary>
		/// A null pendingCallbacks is skipped. If a callback throws, the field is not cleared.
		/// </summary>
		private static void InvokeDeferredActions()
		{
			Action action = pendingCallbacks;
			if (action != null)
			{
				action();
			}
			pendingCallbacks = null;
		}

		/// <summary>
		/// Runs under syncLock: sets isReady, cleans the channel strings and notifies
		/// AdConfigReceived, then runs any queued onReady. After that, CompleteInit runs directly
		/// only when Channels is null or empty and MustAfCallback is exactly 0. That case can call
		/// CompleteInit a second time if onReady already ran it.
		/// </summary>
		private static void MarkReadyAndNotify2()
		{
			lock (syncLock)
			{
				isReady = true;
				// The channel strings are cleaned before listeners receive currentConfig.
				SanitizeStrings(currentConfig?.Channels);
				Action<SdkOptions> action = AdConfigReceived;
				if (action != null)
				{
					action(currentConfig);
				}
				if (onReady != null)
				{
					DebugLogger.LogInfoPortion("Cached Callbacks.");
					onReady();
					onReady = null;
				}
				// flag3 decides whether DoNothing runs. With Channels ["a"] it becomes false, and
				// with no channels and MustAfCallback 1 it also becomes false. With no channels
				// and MustAfCallback 0, 2 or null it stays true.
				bool flag3 = true;
				bool flag4;
				if (currentConfig?.Channels != null)
				{
					// The second null check of currentConfig repeats the test already made by the
					// null-conditional above, so flag4 is true only for a non-null list with at
					// least one item.
					flag4 = currentConfig != null && currentConfig.Channels.Count > 0;
				}
				else
				{
					flag4 = false;
				}
				int? mustAfCallback = currentConfig?.MustAfCallback;
				if (flag4)
				{
					flag3 = false;
				}
				else
				{
					int? num = mustAfCallback;
					// The non-short-circuit & still gives the same result as mustAfCallback == 0:
					// a null value fails the null test.
					if (num.GetValueOrDefault() == 0 & num != null)
					{
						DebugLogger.LogInfoPortion("Android and IOS 14+ or ATTStatusAuthorized, trigger OPS now");
						CompleteInit();
					}
					else
					{
						num = mustAfCallback;
						// False only for a value of exactly 1. Null or any other number keeps
						// flag3 true.
						flag3 = (num.GetValueOrDefault() != 1 || num == null);
					}
				}
				if (flag3)
				{
					DoNothing();
				}
			}
		}

		/// <summary>
		/// Posts a request for stringConfigKey. ParseAdSource handles a success response and
		/// OnStartFailed handles a failure.
		/// </summary>
		public static void RequestNetworkConfig()
		{
			PostRequest(stringConfigKey, new Action<string>(ParseAdSource), new Action(OnStartFailed), "fb_network_config:success", null);
		}

		private static void LogReadyAndFinish()
		{
			DebugLogger.LogInfoPortion("[JsonParser]->IsFetched");
			ProcessConfigCache();
		}

		/// <summary>
		/// Same body as ApplyConfigPayload: logs, keeps ConfigText, fills configCache with TryAdd
		/// and finishes with ProcessConfigCache.
		/// </summary>
		private static void ApplyCachedConfigPayload(string payload)
		{
			DebugLogger.LogInfoPortion("[Config] OnDLCallbackSuccess: " + payload);
			ConfigText = payload;
			foreach (ABConfigData abconfigData in ConfigParser.ParseConfigList(payload))
			{
				abconfigData.AssignGroupIdsToVariables();
				foreach (VariableData variableData in abconfigData.variableDatas)
				{
					if (variableData.Key.Equals(DictionaryListKey))
					{
						Dictionary<string, object> value = variableData.GetValue();
						DebugLogger.LogInfoPortion(string.Concat(new string[]
						{
							"[firebase] key: ",
							DictionaryListKey,
							" value: ",
							JsonConvert.SerializeObject(value)
						}));
						if (value.Count > 0)
						{
							configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>>
							{
								value
							});
						}
					}
					if (variableData.Key.Equals(listKey))
					{
						List<Dictionary<string, object>> values = variableData.GetValues();
						foreach (Dictionary<string, object> dictionary in values)
						{
							DebugLogger.LogInfoPortion("[firebase] key: " + listKey + " value: " + JsonConvert.SerializeObject(dictionary));
						}
						if (values.Count > 0)
						{
							configCache.TryAdd(variableData.Key, values);
						}
					}
					if (variableData.Key.Equals(stringConfigKey))
					{
						DebugLogger.LogInfoPortion("[Config] key: " + stringConfigKey + " value: " + variableData.Json);
						if (!string.IsNullOrEmpty(variableData.Json))
						{
							configCache.TryAdd(variableData.Key, variableData.Json);
						}
					}
					if (variableData.Key.Equals(DictJsonVariableKey))
					{
						DebugLogger.LogInfoPortion("[Config] key: " + DictJsonVariableKey + " value: " + variableData.Json);
						if (!string.IsNullOrEmpty(variableData.Json))
						{
							Dictionary<string, object> value2 = JsonConvert.DeserializeObject<Dictionary<string, object>>(variableData.Json);
							configCache.TryAdd(variableData.Key, value2);
						}
					}
					if (variableData.Key.Equals(ActiveKey))
					{
						DebugLogger.LogInfoPortion("[Config] key: " + ActiveKey + " value: " + variableData.Json);
						if (!string.IsNullOrEmpty(variableData.Json))
						{
							configCache.TryAdd(variableData.Key, variableData.Json);
						}
					}
					if (variableData.Key.Equals(settingsKey))
					{
						DebugLogger.LogInfoPortion("[firebase] key: " + settingsKey + " value: " + variableData.Json);
						if (!string.IsNullOrEmpty(variableData.Json))
						{
							configCache.TryAdd(variableData.Key, variableData.Json);
						}
					}
				}
			}
			DebugLogger.LogInfoPortion(string.Format("[JsonSerialization]: OnFireBaseCallbackSuccess -- > DispatchDataToBilling, count ={0}", configCache.Count));
			ProcessConfigCache();
		}

		/// <summary>
		/// Same logic as RunOrDeferInit: runs CompleteInit at once if ready, otherwise queues it in
		/// onReady.
		/// </summary>
		public static void RunOrDeferRefresh(bool force)
		{
			lock (syncLock)
			{
				if (isReady)
				{
					CompleteInit();
					return;
				}
				onReady = new Action(CompleteInit);
			}
		}

		/// <summary>
		/// Same body as ApplyConfigPayload, ending in ProcessConfigCache.
		/// </summary>
		private static void ApplyRemoteConfigPayload(string payload)
		{
			DebugLogger.LogInfoPortion("[Config] OnDLCallbackSuccess: " + payload);
			ConfigText = payload;
			foreach (ABConfigData abconfigData in ConfigParser.ParseConfigList(payload))
			{
				abconfigData.AssignGroupIdsToVariables();
				foreach (VariableData variableData in abconfigData.variableDatas)
				{
					if (variableData.Key.Equals(DictionaryListKey))
					{
						Dictionary<string, object> value = variableData.GetValue();
						DebugLogger.LogInfoPortion(string.Concat(new string[]
						{
							"[firebase] key: ",
							DictionaryListKey,
							" value: ",
							JsonConvert.SerializeObject(value)
						}));
						if (value.Count > 0)
						{
							configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>>
							{
								value
							});
						}
					}
					if (variableData.Key.Equals(listKey))
					{
						List<Dictionary<string, object>> values = variableData.GetValues();
						foreach (Dictionary<string, object> dictionary in values)
						{
							DebugLogger.LogInfoPortion("[firebase] key: " + listKey + " value: " + JsonConvert.SerializeObject(dictionary));
						}
						if (values.Count > 0)
						{
							configCache.TryAdd(variableData.Key, values);
						}
					}
					if (variableData.Key.Equals(stringConfigKey))
					{
						DebugLogger.LogInfoPortion("[Config] key: " + stringConfigKey + " value: " + variableData.Json);
						if (!string.IsNullOrEmpty(variableData.Json))
						{
							configCache.TryAdd(variableData.Key, variableData.Json);
						}
					}
					if (variableData.Key.Equals(DictJsonVariableKey))
					{
						DebugLogger.LogInfoPortion("[Config] key: " + DictJsonVariableKey + " value: " + variableData.Json);
						if (!string.IsNullOrEmpty(variableData.Json))
						{
							Dictionary<string, object> value2 = JsonConvert.DeserializeObject<Dictionary<string, object>>(variableData.Json);
							configCache.TryAdd(variableData.Key, value2);
						}
					}
					if (variableData.Key.Equals(ActiveKey))
					{
						DebugLogger.LogInfoPortion("[Config] key: " + ActiveKey + " value: " + variableData.Json);
						if (!string.IsNullOrEmpty(variableData.Json))
						{
							configCache.TryAdd(variableData.Key, variableData.Json);
						}
					}
					if (variableData.Key.Equals(settingsKey))
					{
						DebugLogger.LogInfoPortion("[firebase] key: " + settingsKey + " value: " + variableData.Json);
						if (!string.IsNullOrEmpty(variableData.Json))
						{
							configCache.TryAdd(variableData.Key, variableData.Json);
						}
					}
				}
			}
			DebugLogger.LogInfoPortion(string.Format("[JsonSerialization]: OnFireBaseCallbackSuccess -- > DispatchDataToBilling, count ={0}", configCache.Count));
			ProcessConfigCache();
		}

		/// <summary>
		/// Same logic as RunOrDeferInit.
		/// </summary>
		public static void RunOrDeferReset(bool force)
		{
			lock (syncLock)
			{
				if (isReady)
				{
					CompleteInit();
					return;
				}
				onReady = new Action(CompleteInit);
			}
		}

		/// <summary>
		/// Null or empty input gives an empty string. Otherwise the text is trimmed, then every
		/// tab, newline, carriage return, form feed and NUL is removed, wherever it stands. For
		/// example " a b\t\n" becomes "a b": inner spaces stay.
		/// </summary>
		private static string NormalizeWhitespace(string text)
		{
			bool flag = string.IsNullOrEmpty(text);
			string result;
			if (flag)
			{
				result = string.Empty;
			}
			else
			{
				result = Regex.Replace(text.Trim(), "[\t\n\r\f\0]", "");
			}
			return result;
		}

		/// <summary>
		/// The holder carries the callback into OnConfigText. The failure handler is built on first
		/// use and kept in CallbackCache.CachedRetryHandler, so later calls reuse the same
		/// delegate.
		/// </summary>
		public static void LoadConfigValues(Action<Dictionary<string, object>> defaultValueHandler)
		{
			ConfigCallbackHolder holder = new ConfigCallbackHolder();
			holder.callback = defaultValueHandler;
			PostRequest(DictionaryListKey, new Action<string>(holder.OnConfigText), CallbackCache.CachedRetryHandler ?? (CallbackCache.CachedRetryHandler = new Action(CallbackCache.Instance.LogPrimaryStatus)), "fb_network_config:success", null);
		}

		public static void AddCompletionListener(Action listener)
		{
			Action action = InitCompleted;
			Action action2;
			do
			{
				action2 = action;
				Action value = (Action)Delegate.Combine(action2, listener);
				action = Interlocked.CompareExchange<Action>(ref InitCompleted, value, action2);
			}
			while (action != action2);
		}

		/// <summary>
		/// Same logic as RunOrDeferInit.
		/// </summary>
		public static void RunOrDeferLoad(bool force)
		{
			lock (syncLock)
			{
				if (isReady)
				{
					CompleteInit();
					return;
				}
				onReady = new Action(CompleteInit);
			}
		}

		/// <summary>
		/// Same steps and decision as MarkReadyAndNotify2; only the log text in the MustAfCallback
		/// 0 branch differs.
		/// </summary>
		private static void FinalizeReadiness()
		{
			lock (syncLock)
			{
				isReady = true;
				SanitizeStrings(currentConfig?.Channels);
				Action<SdkOptions> action = AdConfigReceived;
				if (action != null)
				{
					action(currentConfig);
				}
				if (onReady != null)
				{
					DebugLogger.LogInfoPortion("Cached Callbacks.");
					onReady();
					onReady = null;
				}
				bool flag3 = true;
				bool flag4;
				if (currentConfig?.Channels != null)
				{
					flag4 = currentConfig != null && currentConfig.Channels.Count > 0;
				}
				else
				{
					flag4 = false;
				}
				int? mustAfCallback = currentConfig?.MustAfCallback;
				if (flag4)
				{
					flag3 = false;
				}
				else
				{
					int? num = mustAfCallback;
					if (num.GetValueOrDefault() == 0 & num != null)
					{
						DebugLogger.LogInfoPortion("Android");
						CompleteInit();
					}
					else
					{
						num = mustAfCallback;
						flag3 = (num.GetValueOrDefault() != 1 || num == null);
					}
				}
				if (flag3)
				{
					DoNothing();
				}
			}
		}

		public static void DoNothing3()
		{
		}

		/// <summary>
		/// Empty input returns right after the warning, so FinishInitialization2 is not reached on
		/// that path. A parse or conversion exception is logged, and FinishInitialization2 still
		/// runs. Fields set before the exception stay set.
		/// </summary>
		private static void ParseChannelsJson(string json)
		{
			DebugLogger.LogInfoPortion("[Json network data]:" + json);
			if (string.IsNullOrEmpty(json))
			{
				DebugLogger.LogWarningReport("JsonParser Failed, jsonResult is empty");
				return;
			}
			try
			{
				JObject jobject = JObject.Parse(json);
				JToken jtoken = jobject["channels"];
				if (jtoken != null)
				{
					// An array is converted to a list of strings. Any other token becomes a
					// one-element list of its text, for example "channels": "x" gives ["x"].
					currentConfig.Channels = ((jtoken.Type == JTokenType.Array) ? jtoken.ToObject<List<string>>() : new List<string>
					{
						jtoken.ToString()
					});
				}
				// A key that is absent leaves the previous value in currentConfig. ToObject<int>
				// throws on text that is not a whole number, and the catch below handles it.
				JToken jtoken2 = jobject["meditation_auto_init"];
				if (jtoken2 != null)
				{
					currentConfig.MeditationAutoInit = jtoken2.ToObject<int>();
				}
				JToken jtoken3 = jobject["must_af_callback"];
				if (jtoken3 != null)
				{
					currentConfig.MustAfCallback = jtoken3.ToObject<int>();
				}
				if (currentConfig != null && currentConfig.Channels != null)
				{
					DebugLogger.LogInfoPortion("[Json network data] Channels: ");
					foreach (string text in currentConfig.Channels)
					{
						DebugLogger.LogInfoPortion("[Json network data] Channel: " + text);
					}
					DebugLogger.LogInfoPortion(string.Format("[Json network data] meditation_auto_init: {0}", currentConfig.MeditationAutoInit));
					DebugLogger.LogInfoPortion(string.Format("[Json network data] must_af_callback: {0}", currentConfig.MustAfCallback));
				}
				else
				{
					DebugLogger.LogErrorText("[Json network data]:Not Found");
				}
			}
			catch (Exception ex)
			{
				DebugLogger.LogWarningReport("JsonParser Failed: " + ex.Message);
			}
			FinishInitialization2();
		}

		[Serializable]
		private sealed partial class CallbackCache
		{
			/// <summary>
			/// Static slots for delegates that are built once and then reused, as LoadConfigValues
			/// does with CachedRetryHandler.
			/// </summary>
			public static Action<string> CachedStringHandlerA;

			public static Action CachedVoidHandlerA;

			public static Action<string> CachedStringHandlerB;

			public static Action CachedVoidHandlerB;

			public static Action CachedVoidHandlerC;

			public static Action CachedRetryHandler;

			public static Action<string> CachedStringHandlerC;

			public static Action CachedVoidHandlerD;

			public static Action<object> CachedObjectHandlerA;

			public static Action CachedVoidHandlerE;

			public static Action<object> CachedObjectHandlerB;

			public static Action CachedVoidHandlerF;

			public static Action<object> CachedObjectHandlerC;

			public static Action<object> CachedObjectHandlerD;

			public static Action<object> CachedObjectHandlerE;

			public static Action<object> CachedObjectHandlerF;

			internal void ForwardSuccessMessage(string message)
			{
				// Reports success with the given message to initCallback, if one is set.
				initCallback?.Invoke(true, message);
			}

			/// <summary>
			/// A value that is not a list of dictionaries sends null to DataReceived. An empty list
			/// makes the index throw.
			/// </summary>
			internal void ForwardFirstItem(object item)
			{
				List<Dictionary<string, object>> list = item as List<Dictionary<string, object>>;
				Action<Dictionary<string, object>> action = DataReceived;
				if (action != null)
				{
					action((list != null) ? list[0] : null);
				}
			}

			internal void ForwardFailureMessage()
			{
				initCallback?.Invoke(false, "[switchEngine]: None api is available");
			}

			internal void ForwardSuccessText(object result)
			{
				string text = result as string;
				initCallback?.Invoke(true, text);
			}

			internal void SignalErrorSubscribers()
			{
				// Passes the current InitCompleted2 delegate, which may be null, to SubscribeInit.
				SubscribeInit(InitCompleted2);
			}

			internal void ApplyStringResult(string result)
			{
				ApplyDebugSetting(result);
			}

			/// <summary>
			/// The value is read through ToString, so 3 or "3" both set retryCount to 3, while
			/// "3.5" leaves it unchanged. FetchSettings runs whether or not parsing succeeded.
			/// </summary>
			internal void ApplyIntegerSetting(object result)
			{
				Dictionary<string, object> dictionary = result as Dictionary<string, object>;
				object obj;
				int num;
				if (dictionary != null && dictionary.TryGetValue(DictJsonVariableKey, out obj) && int.TryParse(obj.ToString(), out num))
				{
					retryCount = num;
					DebugLogger.LogInfoPortion(string.Format("[firebase] Net config enablement available:{0}", retryCount));
				}
				FetchSettings();
			}

			/// <summary>
			/// Only the "alpha" entry is read. float.TryParse uses the current culture, so the
			/// decimal separator it accepts depends on the device. For example "0.5" parses to 0.5
			/// where the separator is a dot.
			/// </summary>
			internal void ApplyFloatSetting6(string json)
			{
				Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
				object obj;
				if (dictionary != null && dictionary.TryGetValue("alpha", out obj))
				{
					DebugLogger.LogInfoPortion("[Config] OnFirebaseCallback alpha: " + json);
					float num;
					if (float.TryParse(obj.ToString(), out num))
					{
						DebugLogger.LogInfoPortion(string.Format("[Config] OnFirebaseCallback parsedAlphaValue: {0}", num));
						// Set only when parsing succeeds. A failed parse leaves MinimumThreshold
						// unchanged and logs nothing more.
						AnalyticsReporter.MinimumThreshold = num;
						return;
					}
				}
				else
				{
					DebugLogger.LogInfoPortion("[Config] OnFirebaseCallback alpha is null");
				}
			}

			internal void ForwardSuccessObject(object result)
			{
				string text = result as string;
				initCallback?.Invoke(true, text);
			}

			internal void LogLoadError()
			{
				DebugLogger.LogWarningReport("[ERROR] [Parsing Request] Failed");
			}

			internal void SignalErrorListeners()
			{
				SubscribeInit(InitCompleted2);
			}

			internal void SignalErrorHandlers()
			{
				SubscribeInit(InitCompleted2);
			}

			/// <summary>
			/// Same behavior as ForwardFirstItem: a value of the wrong type sends null, and an
			/// empty list throws.
			/// </summary>
			internal void ForwardFirstListItem(object item)
			{
				List<Dictionary<string, object>> list = item as List<Dictionary<string, object>>;
				Action<Dictionary<string, object>> action = DataReceived;
				if (action != null)
				{
					action((list != null) ? list[0] : null);
				}
			}

			internal void RaiseSuccessListeners()
			{
				// Passes the current DataReceived delegate to RegisterDataListener.
				RegisterDataListener(DataReceived);
			}

			internal void LogParseError()
			{
				DebugLogger.LogWarningReport("[Network request] Response is empty");
			}

			/// <summary>
			/// Same behavior as ForwardFirstItem.
			/// </summary>
			internal void ForwardFirstEntry(object item)
			{
				List<Dictionary<string, object>> list = item as List<Dictionary<string, object>>;
				Action<Dictionary<string, object>> action = DataReceived;
				if (action != null)
				{
					action((list != null) ? list[0] : null);
				}
			}

			internal void ForwardSuccessString(object result)
			{
				string text = result as string;
				initCallback?.Invoke(true, text);
			}

			internal void LogNetworkError()
			{
				DebugLogger.LogWarningReport("RalratiaCloaker Failed due to timeout or failed callback");
			}

			/// <summary>
			/// Same behavior as ForwardFirstItem.
			/// </summary>
			internal void ForwardFirstRecord(object item)
			{
				List<Dictionary<string, object>> list = item as List<Dictionary<string, object>>;
				Action<Dictionary<string, object>> action = DataReceived;
				if (action != null)
				{
					action((list != null) ? list[0] : null);
				}
			}

			internal void RaiseSuccessHandlers()
			{
				RegisterDataListener(DataReceived);
			}

			internal void ApplyResultText(object result)
			{
				// A result that is not a string reaches ApplyDebugSetting as null.
				ApplyDebugSetting(result as string);
			}

			internal void ForwardFailureReason()
			{
				// Reports failure to initCallback with a fixed message, if a callback is set.
				initCallback?.Invoke(false, "[Config]: None api is available");
			}

			internal void RaiseSuccessCallbacks()
			{
				RegisterDataListener(DataReceived);
			}

			internal void RaiseErrorCallbacks()
			{
				SubscribeInit(InitCompleted2);
			}

			internal void ApplyPlainResult(string result)
			{
				ApplyDebugSetting(result);
			}

			internal void ForwardFailureNotice()
			{
				initCallback?.Invoke(false, "[switchEngine] shutdown enabled, not retrying with AF Signer");
			}

			internal void ForwardSuccessNotice(string message)
			{
				initCallback?.Invoke(true, message);
			}

			internal void ForwardFailureDetails()
			{
				initCallback?.Invoke(false, "[switchEngine]: onDLCallback failed, skip this appsflyersigner");
			}

			internal void RaiseSuccessNotifiers()
			{
				RegisterDataListener(DataReceived);
			}

			internal void LogCallbackError()
			{
				DebugLogger.LogWarningReport("[Extraction] Failed");
			}

			internal void RaiseSuccessEvents()
			{
				RegisterDataListener(DataReceived);
			}

			internal void ApplyObjectResult(object result)
			{
				ApplyDebugSetting(result as string);
			}

			internal void RaiseErrorEvents()
			{
				SubscribeInit(InitCompleted2);
			}

			internal void RaiseErrorNotifiers()
			{
				SubscribeInit(InitCompleted2);
			}

			internal void ForwardFailureFallback()
			{
				initCallback?.Invoke(false, "[switchEngine] shutdown enabled, not retrying with AF Signer");
			}

			/// <summary>
			/// Same behavior as ForwardFirstItem.
			/// </summary>
			internal void ForwardFirstPayload(object a)
			{
				List<Dictionary<string, object>> t = a as List<Dictionary<string, object>>;
				Action<Dictionary<string, object>> action = DataReceived;
				if (action != null)
				{
					action((t != null) ? t[0] : null);
				}
			}

			internal void ApplyPayloadResult(object result)
			{
				// A result that is not a string is passed on as null.
				ApplyDebugSetting(result as string);
			}

			internal void LogRequestError()
			{
				DebugLogger.LogWarningReport("RalratiaCloaker Failed due to timeout or failed callback");
			}

			internal void RaiseSuccessPayloads()
			{
				RegisterDataListener(DataReceived);
			}
		}
	}
}
