/*
 * Fetches remote configuration, account and payment data through encrypted POST requests and turns
 * the responses into static SDK state. Channel responses fill currentConfig with the channel list
 * and two integer flags, then call FinishInitialization2. A/B config text is parsed into
 * variables, and selected keys are copied into configCache before ProcessConfigCache runs. Cached
 * network items are routed to each ad network manager by name. Readiness is shared through
 * isReady, onReady and pendingCallbacks, and StartOnce uses autoInitStarted so its startup branch
 * runs once per config load; the reload methods clear both flags before requesting again.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Strings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

namespace AdSdk
{
	public partial class SdkManager
	{
		/// <summary>
		/// Exposes the raw text of the last A/B config fetch; ApplyRemoteConfig and
		/// ApplyConfigData2 store it here through the static sessionId field.
		/// </summary>
		public static string ConfigText
		{
			get
			{
				return sessionId;
			}
			set
			{
				sessionId = value;
			}
		}

		public static void AddBizConfigListener(Action<List<RevenueInfo>> listener)
		{
			FetchProducts(listener);
		}

		public static void AddReadyHandler5(Action handler)
		{
			LoadConfigList2(handler);
		}

		public static void ReloadConfig2()
		{
			// Clearing isReady first makes later TryRunOrQueue* calls queue CompleteInit instead
			// of running it, and clearing autoInitStarted lets StartOnce run again for the new
			// config.
			isReady = false;
			autoInitStarted = false;
			// ParseChannelConfigText handles the reply. This differs from RestartConfig only in
			// passing the literal "config" instead of StringTable.DefaultServiceName() as the
			// service name.
			PostRequest(configRequestKey, new Action<string>(ParseChannelConfigText), new Action(HandleSessionFailure), "config", null);
		}

		public static void RestartConfig()
		{
			isReady = false;
			autoInitStarted = false;
			PostRequest(configRequestKey, new Action<string>(ParseChannelConfigText), new Action(HandleSessionFailure), StringTable.DefaultServiceName(), null);
		}

		private static string NormalizeAppText(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return string.Empty;
			}
			// Inserts an underscore before each capital letter except at the start or after an
			// underscore, so " AppKeyName " becomes "App_Key_Name", "My_Text" is unchanged and
			// "HTTPCode" becomes "H_T_T_P_Code".
			return Regex.Replace(text.Trim(), "(?<!^)(?<!_)(?=[A-Z])", "_");
		}

		public static void ResolveChannelList(List<string> channels)
		{
			if (channels == null || channels.Count == 0)
			{
				return;
			}
			// Walking backwards means RemoveAt only shifts entries that were already visited. In a
			// three-item list, index 2 is handled first, and removing index 1 leaves index 0 where
			// it was.
			for (int i = channels.Count - 1; i >= 0; i--)
			{
				string original = channels[i];
				string normalized = TrimAndCollapseWhitespace(original);
				// Entries whose normalized form is null or empty are dropped and logged; the rest
				// are replaced in place, and a log line is written only if the text changed.
				if (string.IsNullOrEmpty(normalized))
				{
					channels.RemoveAt(i);
					DebugLogger.LogInfoPortion(StringTable.ChannelRemovedMessage() + original);
				}
				else
				{
					channels[i] = normalized;
					if (original != normalized)
					{
						DebugLogger.LogInfoPortion(StringTable.ChannelNormalizedPrefix() + original + StringTable.ChannelNormalizedSeparator() + normalized);
					}
				}
			}
		}

		private static void ParseChannelConfig(string response)
		{
			DebugLogger.LogInfoPortion("[BizConfig] OnBizConfigResponse: { " + response);
			// An empty response returns before FinishInitialization2, so initialization is not
			// finished from this path.
			if (string.IsNullOrEmpty(response))
			{
				DebugLogger.LogWarningReport("[BizConfig] No response from BizConfig");
				return;
			}
			try
			{
				JObject jobject = JObject.Parse(response);
				JToken jtoken = jobject["mmp_channel"];
				if (jtoken != null)
				{
					// mmp_channel may be a single value or an array: "abc" becomes ["abc"], while
					// ["a","b"] is copied as a list. A missing key leaves the previous Channels
					// untouched.
					currentConfig.Channels = ((jtoken.Type != JTokenType.Array) ? new List<string>
					{
						jtoken.ToString()
					} : jtoken.ToObject<List<string>>());
				}
				JToken jtoken2 = jobject["meditation_autoinit"];
				if (jtoken2 != null)
				{
					// ToObject<int> throws on values that cannot convert to an integer. The catch
					// below logs this, and fields assigned before the failure stay updated.
					currentConfig.MeditationAutoInit = jtoken2.ToObject<int>();
				}
				JToken jtoken3 = jobject["must_af_callback"];
				if (jtoken3 != null)
				{
					currentConfig.MustAfCallback = jtoken3.ToObject<int>();
				}
				if (currentConfig != null && currentConfig.Channels != null)
				{
					DebugLogger.LogInfoPortion("[BizConfig] Sdkbiz custom delay config loaded:");
					foreach (string text in currentConfig.Channels)
					{
						DebugLogger.LogInfoPortion("[BizConfig] Mmp=" + text);
					}
					DebugLogger.LogInfoPortion(string.Format("[BizConfig] meditation_autoinit = <color=#CCFF00>{0}</color>", currentConfig.MeditationAutoInit));
					DebugLogger.LogInfoPortion(string.Format("[BizConfig] fail_delay = <color=#CCFF00>{0}</color>", currentConfig.MustAfCallback));
				}
				else
				{
					DebugLogger.LogErrorText("[BizConfig] Failed to parse configData");
				}
			}
			catch (Exception ex)
			{
				DebugLogger.LogWarningReport("[BizConfig] Failed to parse configData Error: " + ex.Message);
			}
			// Runs after both successful and failed parsing, so a malformed but non-empty response
			// still finishes initialization.
			FinishInitialization2();
		}

		private static void TryInvokeConfigValue2(string key, Action<object> onValue, Action onMissing)
		{
			object obj;
			// A missing key calls onMissing. If onValue throws, the error is logged and onMissing
			// is also called, so onMissing can run after onValue has partly run.
			if (!configCache.TryGetValue(key, out obj))
			{
				if (onMissing != null)
				{
					onMissing();
				}
				return;
			}
			try
			{
				if (onValue != null)
				{
					onValue(obj);
				}
			}
			catch (Exception ex)
			{
				DebugLogger.LogErrorText("TryParseConfig exception key=" + key + " - " + ex.Message);
				if (onMissing != null)
				{
					onMissing();
				}
			}
		}

		public static void TryRunOrQueueLoad(bool force)
		{
			// The check and the assignment sit under syncLock so readiness cannot change between
			// them. When ready, CompleteInit runs at once, still inside the lock.
			lock (syncLock)
			{
				if (isReady)
				{
					CompleteInit();
				}
				else
				{
					// This assignment replaces any earlier queued handler, so several calls made
					// before readiness leave a single CompleteInit queued.
					onReady = new Action(CompleteInit);
				}
			}
		}

		public static void TryRunOrQueueReady(bool force)
		{
			lock (syncLock)
			{
				if (isReady)
				{
					CompleteInit();
				}
				else
				{
					onReady = new Action(CompleteInit);
				}
			}
		}

		public static void TryRunOrQueueReset(bool force)
		{
			lock (syncLock)
			{
				if (isReady)
				{
					CompleteInit();
				}
				else
				{
					onReady = new Action(CompleteInit);
				}
			}
		}

		public static void RequestUnsubscribe(Action<bool, string> a)
		{
			// AccountRequest adapts the string success and no-argument failure callbacks of
			// PostRequest to the caller's (bool, string) handler.
			AccountRequest request = new AccountRequest();
			request.handler = a;
			Dictionary<string, object> dictionary = new Dictionary<string, object>
			{
				{
					"appid",
					MobileData.FallbackTextB
				}
			};
			DebugLogger.LogInfoPortion("requestPreloadConfigApiContent " + JsonConvert.SerializeObject(dictionary));
			// loginEndpoint is passed both as the request key and as the service name, with only
			// the app id as parameters. RequestSubscribe sends an identical request.
			PostRequest(loginEndpoint, new Action<string>(request.PassWithMessage4), new Action(request.FailWithReason4), loginEndpoint, dictionary);
		}

		public static void RequestSubscribe(Action<bool, string> a)
		{
			AccountRequest request = new AccountRequest();
			request.handler = a;
			Dictionary<string, object> dictionary = new Dictionary<string, object>
			{
				{
					"appid",
					MobileData.FallbackTextB
				}
			};
			DebugLogger.LogInfoPortion("requestPreloadConfigApiContent " + JsonConvert.SerializeObject(dictionary));
			PostRequest(loginEndpoint, new Action<string>(request.PassWithMessage4), new Action(request.FailWithReason4), loginEndpoint, dictionary);
		}

		private static void ApplyRemoteConfig(string a)
		{
			DebugLogger.LogInfoPortion("[BizConfig] Finished fetching:\n" + a);
			ConfigText = a;
			// AssignGroupIdsToVariables runs before the variables are read, so each variable
			// carries its group id when cached.
			foreach (ABConfigData configData in ConfigParser.ParseConfigList(a))
			{
				configData.AssignGroupIdsToVariables();
				foreach (VariableData variable in configData.variableDatas)
				{
					if (variable.Key.Equals(DictionaryListKey))
					{
						Dictionary<string, object> dictionary = variable.GetValue();
						DebugLogger.LogInfoPortion("[BizConfig] SdkBizConfig key: " + DictionaryListKey + " -> " + JsonConvert.SerializeObject(dictionary));
						// The single dictionary is wrapped in a one-item list so this key has the
						// same value shape as listKey. Empty dictionaries, empty lists and empty
						// Json strings are not cached, so an absent key means no usable value.
						if (dictionary.Count > 0)
						{
							// TryAdd only adds when the key is absent, so the first value cached
							// for a key is kept and later variables with that key do not replace
							// it.
							configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>> { dictionary });
						}
					}
					if (variable.Key.Equals(listKey))
					{
						List<Dictionary<string, object>> values = variable.GetValues();
						foreach (Dictionary<string, object> entry in values)
						{
							DebugLogger.LogInfoPortion("[BizConfig] NewSdkMapping key: " + listKey + " -> " + JsonConvert.SerializeObject(entry));
						}
						if (values.Count > 0)
						{
							configCache.TryAdd(variable.Key, values);
						}
					}
					if (variable.Key.Equals(stringConfigKey))
					{
						DebugLogger.LogInfoPortion("[BizConfig] processSdkbizTripleConfig key: " + stringConfigKey + " -> " + variable.Json);
						if (!string.IsNullOrEmpty(variable.Json))
						{
							configCache.TryAdd(variable.Key, variable.Json);
						}
					}
					if (variable.Key.Equals(DictJsonVariableKey))
					{
						DebugLogger.LogInfoPortion("[BizConfig] processEnableStatusConfig key: " + DictJsonVariableKey + " -> " + variable.Json);
						if (!string.IsNullOrEmpty(variable.Json))
						{
							// This deserialization is outside any try, so malformed JSON here
							// throws out of the method before ProcessConfigCache runs.
							Dictionary<string, object> dictionary2 = JsonConvert.DeserializeObject<Dictionary<string, object>>(variable.Json);
							configCache.TryAdd(variable.Key, dictionary2);
						}
					}
					if (variable.Key.Equals(ActiveKey))
					{
						DebugLogger.LogInfoPortion("[BizConfig] processNewMappingCopy key: " + ActiveKey + " -> " + variable.Json);
						if (!string.IsNullOrEmpty(variable.Json))
						{
							configCache.TryAdd(variable.Key, variable.Json);
						}
					}
					if (variable.Key.Equals(settingsKey))
					{
						DebugLogger.LogInfoPortion("[BizConfig] processSdkbizMappingCopy key: " + settingsKey + " -> " + variable.Json);
						if (!string.IsNullOrEmpty(variable.Json))
						{
							configCache.TryAdd(variable.Key, variable.Json);
						}
					}
				}
			}
			DebugLogger.LogInfoPortion(string.Format("[BizConfig] _configValues.Count {0}", configCache.Count));
			// Runs once after all config entries have been scanned, including when none of the six
			// keys matched.
			ProcessConfigCache();
		}

		private static void TryInvokeCachedValue(string key, Action<object> onValue, Action onMissing)
		{
			object obj;
			if (!configCache.TryGetValue(key, out obj))
			{
				if (onMissing != null)
				{
					onMissing();
				}
				return;
			}
			try
			{
				if (onValue != null)
				{
					onValue(obj);
				}
			}
			catch (Exception ex)
			{
				DebugLogger.LogErrorText("copy2BXUSJcxy exception key=" + key + " - " + ex.Message);
				if (onMissing != null)
				{
					onMissing();
				}
			}
		}

		private static void ApplyConfigData2(string a)
		{
			DebugLogger.LogInfoPortion("JSON content:\n" + a);
			// Same key selection and caching as ApplyRemoteConfig, differing only in the log
			// prefixes.
			ConfigText = a;
			foreach (ABConfigData configData in ConfigParser.ParseConfigList(a))
			{
				configData.AssignGroupIdsToVariables();
				foreach (VariableData variable in configData.variableDatas)
				{
					if (variable.Key.Equals(DictionaryListKey))
					{
						Dictionary<string, object> value = variable.GetValue();
						DebugLogger.LogInfoPortion("SdkBizConfig key: " + DictionaryListKey + " -> " + JsonConvert.SerializeObject(value));
						if (value.Count > 0)
						{
							configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>> { value });
						}
					}
					if (variable.Key.Equals(listKey))
					{
						List<Dictionary<string, object>> values = variable.GetValues();
						foreach (Dictionary<string, object> entry in values)
						{
							DebugLogger.LogInfoPortion("NewSdkMapping key: " + listKey + " -> " + JsonConvert.SerializeObject(entry));
						}
						if (values.Count > 0)
						{
							configCache.TryAdd(variable.Key, values);
						}
					}
					if (variable.Key.Equals(stringConfigKey))
					{
						DebugLogger.LogInfoPortion("processSdkbizTripleConfig key: " + stringConfigKey + " -> " + variable.Json);
						if (!string.IsNullOrEmpty(variable.Json))
						{
							configCache.TryAdd(variable.Key, variable.Json);
						}
					}
					if (variable.Key.Equals(DictJsonVariableKey))
					{
						DebugLogger.LogInfoPortion("processEnableStatusConfig key: " + DictJsonVariableKey + " -> " + variable.Json);
						if (!string.IsNullOrEmpty(variable.Json))
						{
							Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(variable.Json);
							configCache.TryAdd(variable.Key, dictionary);
						}
					}
					if (variable.Key.Equals(ActiveKey))
					{
						DebugLogger.LogInfoPortion("processNewMappingCopy key: " + ActiveKey + " -> " + variable.Json);
						if (!string.IsNullOrEmpty(variable.Json))
						{
							configCache.TryAdd(variable.Key, variable.Json);
						}
					}
					if (variable.Key.Equals(settingsKey))
					{
						DebugLogger.LogInfoPortion("processSdkbizMappingCopy key: " + settingsKey + " -> " + variable.Json);
						if (!string.IsNullOrEmpty(variable.Json))
						{
							configCache.TryAdd(variable.Key, variable.Json);
						}
					}
				}
			}
			DebugLogger.LogInfoPortion(string.Format("_configValues.Count {0}", configCache.Count));
			ProcessConfigCache();
		}

		public static void TryRunOrQueueInit(bool a)
		{
			lock (syncLock)
			{
				if (isReady)
				{
					CompleteInit();
				}
				else
				{
					onReady = new Action(CompleteInit);
				}
			}
		}

		private static void SendSignedLogRequest(string requestId, Action<string> onSuccess, Action onFailure, string service = "bizconfig", Dictionary<string, object> parameters = null)
		{
			SignedRequestState state = new SignedRequestState();
			state.requestId = requestId;
			state.onSuccess = onSuccess;
			state.failureCallback = onFailure;
			DebugLogger.LogInfoPortion("[BizConfig] Fetching from " + state.requestId + " ...");
			// Credentials are read from SDKConfig, trimmed, only while the static copy is null or
			// empty. Once set, they are reused by later requests.
			if (string.IsNullOrEmpty(logReportUrl))
			{
				logReportUrl = SDKConfig.LogReportUrl.Trim();
			}
			if (string.IsNullOrEmpty(appKey))
			{
				appKey = SDKConfig.AppKey.Trim();
			}
			if (string.IsNullOrEmpty(appSecret))
			{
				appSecret = SDKConfig.AppSecret.Trim();
			}
			if (string.IsNullOrEmpty(logReportUrl) || string.IsNullOrEmpty(appKey) || string.IsNullOrEmpty(appSecret))
			{
				DebugLogger.LogInfoPortion("[BizConfig] AppKey or AppSecret is null");
				Action action = state.failureCallback;
				if (action == null)
				{
					return;
				}
				action();
			}
			else if (!logReportUrl.StartsWith("https://"))
			{
				DebugLogger.LogErrorText("[BizConfig] URI error, must start with https://");
				Action action2 = state.failureCallback;
				if (action2 == null)
				{
					return;
				}
				action2();
			}
			else
			{
				// The body is {"service": service, "params": {"appid": requestId}}. For any
				// service other than StringTable.DefaultServiceName(), params is replaced by the
				// caller's parameters, which may be null.
				Dictionary<string, object> dictionary = new Dictionary<string, object>
				{
					{ "appid", state.requestId }
				};
				Dictionary<string, object> dictionary2 = new Dictionary<string, object>
				{
					{ "service", service },
					{ "params", dictionary }
				};
				if (!service.Equals(StringTable.DefaultServiceName()))
				{
					dictionary2["params"] = parameters;
				}
				string text = JsonConvert.SerializeObject(dictionary2);
				// The body is encrypted with the app secret's UTF-8 bytes as the key. Those bytes
				// are kept on the state object, which also receives the response callbacks.
				state.keyBytes = Encoding.UTF8.GetBytes(appSecret);
				string text2 = GcmCipherHelper.EncryptGcmTag128(state.keyBytes, Encoding.UTF8.GetBytes(text));
				DebugLogger.LogInfoPortion("[BizConfig] requestContent: " + text2);
				byte[] bytes = Encoding.UTF8.GetBytes(text2);
				byte[] bytes2 = Encoding.UTF8.GetBytes(signingKey);
				// The Authorization token is "appKey_appSecret" encrypted with signingKey, so both
				// values must be present for any request to be sent.
				string text3 = appKey + "_" + appSecret;
				string text4 = GcmCipherHelper.EncryptGcmTag128(bytes2, Encoding.UTF8.GetBytes(text3));
				DebugLogger.LogInfoPortion("[Bizconfig] authorization: ***");
				Dictionary<string, string> dictionary3 = new Dictionary<string, string> { { "Authorization", "Token " + text4 } };
				// The start time is recorded just before sending, on the same state object that
				// handles the response.
				state.requestStartTime = Time.realtimeSinceStartup;
				HttpRequestTool.Instance.SendRequestCore(logReportUrl, HttpRequestTool.HttpMethod.Post, bytes, new Action<bool, byte[]>(state.OnSignedResponse), new Action<bool, string>(state.OnSignedError), new float?(4401f), dictionary3);
			}
		}

		private static void StartOnce()
		{
			// Runs its body at most once until ReloadConfig2 or RestartConfig clear
			// autoInitStarted.
			if (autoInitStarted)
			{
				return;
			}
			autoInitStarted = true;
			// A campaign id that matches a configured channel takes the matched flow and returns
			// early, skipping InitCompleted and StopRefreshTimer.
			if (IsChannelMatched(AnalyticsReporter.CampaignId))
			{
				RunMatchedChannelFlow();
				AnalyticsReporter.ReportStartup();
				return;
			}
			// With currentConfig null, the ?. yields null, which is not equal to 0, so
			// InitCompleted also fires in that case. Only an explicit 0 suppresses it.
			if (currentConfig?.MeditationAutoInit != 0)
			{
				InitCompleted?.Invoke();
			}
			StopRefreshTimer();
		}

		private static void FetchAuxConfig()
		{
			// The response goes to CallbackCache.Instance rather than to a caller-supplied
			// callback.
			PostRequest(settingsKey, new Action<string>(CallbackCache.Instance.ApplyStringResult), new Action(CallbackCache.Instance.LogHint), StringTable.SettingsServiceName(), null);
		}

		private static void InvokeSyncCallbacks()
		{
			// Pending callbacks are cleared only after they return. Callbacks registered during
			// the call are dropped, and an exception leaves the old delegate in place.
			if (pendingCallbacks != null)
			{
				pendingCallbacks();
			}
			pendingCallbacks = null;
		}

		private static void InvokePendingCallbacks2()
		{
			if (pendingCallbacks != null)
			{
				pendingCallbacks();
			}
			pendingCallbacks = null;
		}

		/// <summary>
		/// Same parsing as ParseChannelConfig with [PreloadConfig] log labels. This is the success
		/// handler used by ReloadConfig2 and RestartConfig.
		/// </summary>
		private static void ParseChannelConfigText(string a)
		{
			DebugLogger.LogInfoPortion("[PreloadConfig] OnBizConfigResponse: { " + a);
			if (string.IsNullOrEmpty(a))
			{
				DebugLogger.LogWarningReport("[PreloadConfig] No response from BizConfig");
				return;
			}
			try
			{
				JObject jobject = JObject.Parse(a);
				JToken jtoken = jobject["mmp_channel"];
				if (jtoken != null)
				{
					currentConfig.Channels = ((jtoken.Type != JTokenType.Array) ? new List<string>
					{
						jtoken.ToString()
					} : jtoken.ToObject<List<string>>());
				}
				JToken jtoken2 = jobject["meditation_autoinit"];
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
					DebugLogger.LogInfoPortion("[PreloadConfig] Sdkbiz custom delay config loaded");
					foreach (string text in currentConfig.Channels)
					{
						DebugLogger.LogInfoPortion("[SdkbizConfig] BundleID=" + text);
					}
					DebugLogger.LogInfoPortion(string.Format("[PreloadConfig] meditation_autoinit = <color=#CCFF00>{0}</color>", currentConfig.MeditationAutoInit));
					DebugLogger.LogInfoPortion(string.Format("[PreloadConfig] fail_delay = <color=#CCFF00>{0}</color>", currentConfig.MustAfCallback));
				}
				else
				{
					DebugLogger.LogErrorText("[PreloadConfig] Failed to parse configData");
				}
			}
			catch (Exception ex)
			{
				DebugLogger.LogWarningReport("[PreloadConfig] Failed to parse configData Error: " + ex.Message);
			}
			FinishInitialization2();
		}

		public static void FetchVariables(Action<Dictionary<string, object>> callback)
		{
			ConfigCallbackHolder holder = new ConfigCallbackHolder();
			holder.callback = callback;
			// The holder converts the response text for the caller. Failure goes to
			// CallbackCache.Instance.LogPrimaryStatus rather than to the holder.
			PostRequest(DictionaryListKey, new Action<string>(holder.OnConfigText), new Action(CallbackCache.Instance.LogPrimaryStatus), "sdkbizConfig", null);
		}

		public static void FetchBizConfig(Action<List<RevenueInfo>> callback)
		{
			BizConfigState state = new BizConfigState();
			state.ItemsParsed = callback;
			// BizConfigState parses the response into RevenueInfo items for the callback; failure
			// is routed to CallbackCache.
			PostRequest(ConfigListRequestType, new Action<string>(state.ParseItems3), new Action(CallbackCache.Instance.LogQueuedStatus3), "firebaseAbTestMappingConfig", null);
		}

		public static void AddBizConfigHandler(Action<List<RevenueInfo>> handler)
		{
			FetchProducts(handler);
		}

		public static void ReportPayment(string itemId, PaymentTypeCode paymentType, string orderId, string receipt, string price, string currency, Action<bool> callback)
		{
			PaymentRequest request = new PaymentRequest();
			request.flagHandler = callback;
			Dictionary<string, object> dictionary = new Dictionary<string, object>();
			// Each field name comes from StringTable. Dictionary.Add throws if two of those names
			// are equal, and the payment type is sent as its enum member name.
			dictionary.Add(StringTable.DeviceIdKey(), MobileData.InitializeStoredId());
			dictionary.Add(StringTable.AppIdFieldKey(), MobileData.FallbackTextB);
			dictionary.Add(StringTable.ItemIdKey(), itemId);
			dictionary.Add(StringTable.PaymentTypeKey(), paymentType.ToString());
			dictionary.Add(StringTable.OrderIdKey(), orderId);
			dictionary.Add(StringTable.ReceiptKey(), receipt);
			dictionary.Add(StringTable.PriceKey(), price);
			dictionary.Add(StringTable.CurrencyKey(), currency);
			DebugLogger.LogInfoPortion(StringTable.PaymentRequestLogPrefix() + JsonConvert.SerializeObject(dictionary));
			// PaymentRequest maps the success and failure callbacks to true or false on the
			// caller's bool callback.
			PostRequest(paymentEndpoint, new Action<string>(request.SetFlagEnabled8), new Action(request.SetFlagDisabled5), paymentEndpoint, dictionary);
		}

		private static void ApplyCachedConfig(string json)
		{
			// Malformed JSON throws here, before the try block, and a null json argument throws in
			// Json.NET.
			Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
			object value;
			if (dictionary != null && dictionary.TryGetValue(StringTable.CachedItemsKey(), out value))
			{
				DebugLogger.LogInfoPortion(string.Format(StringTable.CachedItemsLogFormat(), value));
				// Json.NET deserializes a nested array into object as a JArray. Any other shape
				// gives null items, and nothing is dispatched.
				JArray array = value as JArray;
				List<Dictionary<string, object>> items = (array != null) ? array.ToObject<List<Dictionary<string, object>>>() : null;
				if (items != null)
				{
					try
					{
						DispatchConfigItems(items);
						if (pendingCallbacks != null)
						{
							pendingCallbacks();
						}
						pendingCallbacks = null;
						// The JSON is persisted only after dispatch and the pending callbacks both
						// finish without an exception.
						PlayerPrefs.SetString(cacheKey, json);
					}
					catch (Exception ex)
					{
						DebugLogger.LogErrorText(string.Format(StringTable.CachedItemsErrorFormat(), ex));
					}
				}
			}
			else
			{
				DebugLogger.LogInfoPortion(StringTable.CachedItemsMissingMessage());
			}
			// The first call that gets this far flushes pending callbacks, whether or not items
			// were found or dispatched.
			if (!cacheRestored)
			{
				cacheRestored = true;
				FlushPendingCallbacks2();
			}
		}

		private static void DispatchConfigItems(List<Dictionary<string, object>> items)
		{
			foreach (Dictionary<string, object> item in items)
			{
				object value;
				// Items without a network-name entry under any alias are skipped. Each network
				// check is independent and case-insensitive, so one item reaches every manager
				// whose constant it equals.
				if (KeyMatchExtensions.TryGetValueByNormalizedAlias(item, StringTable.NetworkNameKey(), out value))
				{
					if (value.ToString().Equals(ApiConstants.AdMob, StringComparison.OrdinalIgnoreCase))
					{
						AdMobManager.ApplyRemoteConfigF(item);
					}
					if (value.ToString().Equals(ApiConstants.Bigo, StringComparison.OrdinalIgnoreCase))
					{
						BigoAdsManager.ApplyConfigC(item);
					}
					if (value.ToString().Equals(ApiConstants.Kwai, StringComparison.OrdinalIgnoreCase))
					{
						NetworkState.ParseRemoteConfig(item);
					}
					if (value.ToString().Equals(ApiConstants.InHouse, StringComparison.OrdinalIgnoreCase))
					{
						SdkBootstrap.ApplyRemoteOverrides(item);
					}
					if (value.ToString().Equals(ApiConstants.Vosaco, StringComparison.OrdinalIgnoreCase))
					{
						AdController2.ApplyRemoteConfig(item);
					}
					if (value.ToString().Equals(ApiConstants.Max, StringComparison.OrdinalIgnoreCase))
					{
						AdsInitializer.ApplyRemoteConfigE(item);
					}
					if (value.ToString().Equals(ApiConstants.TopOn, StringComparison.OrdinalIgnoreCase))
					{
						TopOnAdBridge.ApplyFallbackSettings(item);
					}
				}
			}
		}

		public static bool IsChannelMatched(string channel)
		{
			ChannelCheck check = new ChannelCheck();
			// No configured channels means no match, whatever the input.
			if (currentConfig?.Channels == null || currentConfig.Channels.Count == 0)
			{
				return false;
			}
			// A null or empty channel falls back to defaultChannel. The name is lowercased before
			// the Any check; the log shows the original argument next to the lowered name.
			string name = string.IsNullOrEmpty(channel) ? defaultChannel : channel;
			check.expectedName = name.ToLowerInvariant();
			bool matched = currentConfig.Channels.Any(new Func<string, bool>(check.MatchesNameA));
			DebugLogger.LogInfoPortion(StringTable.ChannelMatchPrefix() + channel + StringTable.ChannelMatchLowered() + check.expectedName + StringTable.ChannelMatchSeparator() + string.Format(StringTable.ChannelMatchResultFormat(), JsonConvert.SerializeObject(currentConfig), matched));
			return matched;
		}
	}
}
