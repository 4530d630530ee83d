/*
 * Coordinates remote SDK setup: it posts named requests through PostRequest, each paired with a
 * success handler and a failure handler, then parses the JSON replies into currentConfig and
 * configCache and forwards per-network settings to the ad network managers. Readiness is shared
 * static state: isReady and onReady change only under syncLock in the ready and defer methods, and
 * queued work runs once and is then cleared. ConfigureServerUrl must store ActiveKey before
 * RequestSessionRefresh, which posts to it. Device, registration, verification and payment methods
 * build JSON bodies and wrap the caller's callback in a small request object whose methods
 * PostRequest invokes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using OPS.Obfuscator.Attribute;
using UnityTimer;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AdSdk
{
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public partial class SdkManager
    {
        /// <summary>
        /// Read once from the string table when the class is first used; the value is never
        /// recomputed.
        /// </summary>
        private static string appKey = Strings.StringTable.GetAppKey();

        private static string appSecret = Strings.StringTable.GetAppSecret();

        /// <summary>
        /// Multicast queue of deferred actions. Every flush invokes it and then sets it to null, so
        /// each queued action runs at most once per flush.
        /// </summary>
        private static Action pendingCallbacks;

        /// <summary>
        /// Set only by the URL configuration methods, and only when the URL is non-empty.
        /// </summary>
        private static Action<bool, string> initCallback;

        private static Timer retryTimer;

        private static string sessionId;

        /// <summary>
        /// Single slot, not a multicast queue. DeferUntilReady assigns to it, replacing any earlier
        /// action, and the ready methods run it and then clear it.
        /// </summary>
        private static Action onReady;

        /// <summary>
        /// A null or empty url reports failure through the callback, logs an error, and leaves
        /// ActiveKey and initCallback unchanged. A non-empty url is only stored; no request is sent
        /// here and the callback is not called on this path.
        /// </summary>
        public static void ConfigureServerUrl(string url, Action<bool, string> callback)
        {
            if (string.IsNullOrEmpty(url))
            {
                if (callback != null)
                {
                    callback(arg1: false, Strings.StringTable.GetRequestFailedMessage());
                }
                DebugLogger.LogErrorText(Strings.StringTable.GetEmptyUrlError());
            }
            else
            {
                ActiveKey = url;
                initCallback = callback;
            }
        }

        private static void SendInitRequest()
        {
            // The string-table name only labels the request; settingsKey is the target, and
            // CallbackCache.Instance receives the result or the hint.
            PostRequest(settingsKey, CallbackCache.Instance.ApplyStringResult, CallbackCache.Instance.LogHint, Strings.StringTable.GetInitRequestName(), null);
        }

        private static void FlushPendingCallbacks2()
        {
            // Invoking before clearing means an action that queues another callback during the
            // invoke has it discarded by the null assignment.
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }

        /// <summary>
        /// Exactly one of two outcomes starts: a missing key runs onMissing, and a present key runs
        /// onValue with the cached object. If onValue throws, the exception is logged with the key
        /// and swallowed, and onMissing then runs as the fallback, possibly after onValue has done
        /// part of its work.
        /// </summary>
        private static void TryInvokeConfigValue(string key, Action<object> onValue, Action onMissing)
        {
            if (!configCache.TryGetValue(key, out var value))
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
                    onValue(value);
                }
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Strings.StringTable.GetConfigInvokeErrorPrefix() + key + Strings.StringTable.GetConfigInvokeErrorSeparator() + ex.Message);
                if (onMissing != null)
                {
                    onMissing();
                }
            }
        }

        /// <summary>
        /// The AccountRequest carries the callback, and its PassWithMessage4 and FailWithReason4
        /// methods become PostRequest's handlers. The body holds only the country value, and
        /// loginEndpoint serves as both the target and the request name.
        /// </summary>
        public static void RegisterDevice(Action<bool, string> callback)
        {
            AccountRequest request = new AccountRequest();
            request.handler = callback;
            // Serialized for logging with the same field key that is posted, so the log shows the
            // exact body.
            Dictionary<string, object> o = new Dictionary<string, object>
            {
                { Strings.StringTable.GetCountryField(), MobileData.FallbackTextB }
            };
            DebugLogger.LogInfoPortion(Strings.StringTable.GetRegisterLogPrefix() + JsonConvert.SerializeObject(o));
            PostRequest(loginEndpoint, request.PassWithMessage4, request.FailWithReason4, loginEndpoint, o);
        }

        private static void SendInitRequestAgain()
        {
            PostRequest(settingsKey, CallbackCache.Instance.ApplyStringResult, CallbackCache.Instance.LogHint, Strings.StringTable.GetInitRequestName(), null);
        }

        /// <summary>
        /// Same flow as RegisterDevice, but the country value goes under the alternate field key
        /// and a different log prefix is used.
        /// </summary>
        public static void RegisterDeviceAgain(Action<bool, string> callback)
        {
            AccountRequest request = new AccountRequest();
            request.handler = callback;
            Dictionary<string, object> o = new Dictionary<string, object>
            {
                { Strings.StringTable.GetCountryFieldAlt(), MobileData.FallbackTextB }
            };
            DebugLogger.LogInfoPortion(Strings.StringTable.GetRegisterAgainLogPrefix() + JsonConvert.SerializeObject(o));
            PostRequest(loginEndpoint, request.PassWithMessage4, request.FailWithReason4, loginEndpoint, o);
        }

        private static void MarkReadyAndFlush()
        {
            // isReady is set under the same lock that DeferUntilReady takes, so a caller cannot
            // queue into onReady after the queued action has been consumed.
            lock (syncLock)
            {
                isReady = true;
                // Channels are sanitized before AdConfigReceived fires, so subscribers see the
                // cleaned list.
                SanitizeStrings(currentConfig?.Channels);
                AdConfigReceived?.Invoke(currentConfig);
                if (onReady != null)
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.GetPendingActionLog());
                    onReady();
                    onReady = null;
                }
                // Outcomes: non-empty Channels stop here. Empty or null Channels with
                // MustAfCallback 0 call CompleteInit and leave flag true, so DoNothing also runs.
                // MustAfCallback 1 stops. Any other value, or a null currentConfig, reaches
                // DoNothing.
                bool flag = true;
                if (currentConfig?.Channels != null && currentConfig?.Channels.Count > 0)
                {
                    flag = false;
                }
                else if (currentConfig?.MustAfCallback == 0)
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.GetNoCallbackRequiredLog());
                    // If onReady held CompleteInit, this path calls it a second time in the same
                    // lock.
                    CompleteInit();
                }
                else if (currentConfig?.MustAfCallback == 1)
                {
                    flag = false;
                }
                if (flag)
                {
                    DoNothing();
                }
            }
        }

        /// <summary>
        /// Under syncLock, an already-ready state runs CompleteInit immediately on the calling
        /// thread. Otherwise CompleteInit replaces whatever onReady held. The bool argument does
        /// not affect either path.
        /// </summary>
        public static void DeferUntilReady(bool unused)
        {
            lock (syncLock)
            {
                if (isReady)
                {
                    CompleteInit();
                }
                else
                {
                    onReady = CompleteInit;
                }
            }
        }

        private static void SendSettingsReloadRequest()
        {
            // Same target and handlers as the init request; only the request name differs.
            PostRequest(settingsKey, CallbackCache.Instance.ApplyStringResult, CallbackCache.Instance.LogHint, Strings.StringTable.GetSettingsReloadName(), null);
        }

        /// <summary>
        /// Clearing isReady and autoInitStarted before posting makes DeferUntilReady queue again
        /// until a ready method runs. The reply goes to ParseChannelConfigText, and a failure goes
        /// to HandleSessionFailure.
        /// </summary>
        public static void ResetSession3()
        {
            isReady = false;
            autoInitStarted = false;
            PostRequest(configRequestKey, ParseChannelConfigText, HandleSessionFailure, Strings.StringTable.GetSessionResetName(), null);
        }

        private static void FlushPendingCallbacksOnce()
        {
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }

        public static event Action<List<RevenueInfo>> ChannelListUpdated;

        private static void ReportDeviceInfo()
        {
            // One-shot guard: initStarted is set before the request is posted, so a later call
            // returns early even if that request fails.
            if (initStarted)
            {
                DebugLogger.LogInfoPortion(Strings.StringTable.GetAlreadyReportingLog());
                return;
            }
            initStarted = true;
            string text = MobileData.InitializeStoredId();
            string text2 = Strings.StringTable.GetString10();
            string arg = Strings.StringTable.GetString10();
            // The string-table defaults assigned just above are replaced at once by the values
            // read from the iOS identifiers.
            text2 = IosIdentifiers.ReadIdfa();
            arg = IosIdentifiers.FetchIdfv();
            DebugLogger.LogInfoPortion(Strings.StringTable.GetIdfaLogPrefix() + text2);
            DebugLogger.LogInfoPortion(Strings.StringTable.GetIdfvLogPrefix() + arg);
            // Body fields in order: stored device id, IDFA, IDFV, app version, country, campaign
            // id and tracking id. A successful reply goes to ApplyConfigResponse2, and a failure
            // goes to ReloadConfigFallback.
            Dictionary<string, object> dictionary = new Dictionary<string, object>
            {
                { Strings.StringTable.GetDeviceIdField(), text },
                { Strings.StringTable.GetIdfaField(), text2 },
                { Strings.StringTable.GetIdfvField(), arg },
                { Strings.StringTable.CachedString398(), Application.version },
                {
                    Strings.StringTable.GetString695(),
                    MobileData.FallbackTextB
                },
                {
                    Strings.StringTable.GetCampaignField(),
                    AnalyticsReporter.CampaignId
                },
                {
                    Strings.StringTable.GetTrackingField(),
                    AnalyticsReporter.TrackingId
                }
            };
            DebugLogger.LogInfoPortion(Strings.StringTable.GetDeviceReportLogPrefix() + JsonConvert.SerializeObject(dictionary) + Strings.StringTable.GetDeviceReportLogSuffix());
            PostRequest(Strings.StringTable.GetDeviceReportPath(), ApplyConfigResponse2, ReloadConfigFallback, Strings.StringTable.GetDeviceReportName(), dictionary);
        }

        /// <summary>
        /// Every argument is sent as a string field alongside the stored device id and country. The
        /// callback receives only a bool, through PaymentRequest's SetFlagEnabled8 and
        /// SetFlagDisabled5 handlers.
        /// </summary>
        public static void RequestPayment(string productId, PaymentTypeCode paymentType, string orderId, string price, string currency, string token, Action<bool> callback)
        {
            PaymentRequest request = new PaymentRequest();
            request.flagHandler = callback;
            // paymentType goes through ToString, so the enum member name is sent rather than its
            // number.
            Dictionary<string, object> o = new Dictionary<string, object>
            {
                {
                    Strings.StringTable.GetPaymentDeviceIdField(),
                    MobileData.InitializeStoredId()
                },
                { Strings.StringTable.GetPaymentCountryField(), MobileData.FallbackTextB },
                { Strings.StringTable.GetProductIdField(), productId },
                { Strings.StringTable.GetPaymentTypeField(), paymentType.ToString() },
                { Strings.StringTable.GetOrderIdField(), orderId },
                {
                    Strings.StringTable.GetPriceField(),
                    price
                },
                { Strings.StringTable.GetCurrencyField(), currency },
                { Strings.StringTable.GetTokenField(), token }
            };
            DebugLogger.LogInfoPortion(Strings.StringTable.GetPaymentLogPrefix() + JsonConvert.SerializeObject(o));
            PostRequest(paymentEndpoint, request.SetFlagEnabled8, request.SetFlagDisabled5, paymentEndpoint, o);
        }

        private static void MarkReadyAndFlushAgain()
        {
            // Same sequence and channel/MustAfCallback decision as MarkReadyAndFlush; only the log
            // strings differ.
            lock (syncLock)
            {
                isReady = true;
                SanitizeStrings(currentConfig?.Channels);
                AdConfigReceived?.Invoke(currentConfig);
                if (onReady != null)
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.GetPendingActionLogAlt());
                    onReady();
                    onReady = null;
                }
                bool flag = true;
                if (currentConfig?.Channels != null && currentConfig?.Channels.Count > 0)
                {
                    flag = false;
                }
                else if (currentConfig?.MustAfCallback == 0)
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.GetNoCallbackRequiredLogAlt());
                    CompleteInit();
                }
                else if (currentConfig?.MustAfCallback == 1)
                {
                    flag = false;
                }
                if (flag)
                {
                    DoNothing();
                }
            }
        }

        public static void RunWhenReady(Action action)
        {
            // All the work happens in LoadConfigList2, which receives the action.
            LoadConfigList2(action);
        }

        private static void DispatchCommands(List<Dictionary<string, object>> commands)
        {
            // Items are checked independently; an item without the source-type field (matched by
            // normalized alias) is skipped.
            foreach (Dictionary<string, object> item in commands)
            {
                if (KeyMatchExtensions.TryGetValueByNormalizedAlias(item, Strings.StringTable.GetSourceTypeField(), out var value))
                {
                    // Comparison ignores case, so a source value that differs from
                    // ApiConstants.AdMob only in letter case still reaches AdMobManager. Separate
                    // ifs rather than else-if mean an item is handed to every manager whose
                    // constant matches.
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

        /// <summary>
        /// Same contract as TryInvokeConfigValue: a missing key or an exception thrown by onValue
        /// ends in onMissing; only the log strings differ.
        /// </summary>
        private static void TryInvokeConfigValueSafe(string key, Action<object> onValue, Action onMissing)
        {
            if (!configCache.TryGetValue(key, out var value))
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
                    onValue(value);
                }
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Strings.StringTable.GetSafeInvokeErrorPrefix() + key + Strings.StringTable.GetSafeInvokeErrorSeparator() + ex.Message);
                if (onMissing != null)
                {
                    onMissing();
                }
            }
        }

        public static void RequestFetchConfig()
        {
            // FetchRequestName is the target; the float-setting and load-error handlers on
            // CallbackCache.Instance take the outcome.
            PostRequest(FetchRequestName, CallbackCache.Instance.ApplyFloatSetting5, CallbackCache.Instance.LogLoadError, Strings.StringTable.GetFetchConfigName(), null);
        }

        /// <summary>
        /// A failed session request is logged as a warning and then falls through to
        /// FinishInitialization2, so initialization continues without a new channel config.
        /// </summary>
        private static void HandleSessionFailure()
        {
            DebugLogger.LogWarningReport(Strings.StringTable.GetSessionFailureWarning());
            FinishInitialization2();
        }

        public static event Action<SdkOptions> AdConfigReceived;

        /// <summary>
        /// The raw text is kept in ConfigText before parsing. For each parsed experiment, group ids
        /// are assigned before its variables are read, and each variable key is compared against
        /// six known keys.
        /// </summary>
        private static void ApplyAbTestConfig(string configText)
        {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetAbConfigLogPrefix() + configText);
            ConfigText = configText;
            foreach (ABConfigData item in ConfigParser.ParseConfigList(configText))
            {
                // Runs before variableDatas is read, so every variable in the experiment carries
                // its group id when it is cached.
                item.AssignGroupIdsToVariables();
                VariableData[] variableDatas = item.variableDatas;
                foreach (VariableData item2 in variableDatas)
                {
                    if (item2.Key.Equals(DictionaryListKey))
                    {
                        Dictionary<string, object> valueDictionary = item2.GetValue();
                        DebugLogger.LogInfoPortion(Strings.StringTable.GetDictionaryListLogPrefix() + DictionaryListKey + Strings.StringTable.GetDictionaryListLogSeparator() + JsonConvert.SerializeObject(valueDictionary));
                        if (valueDictionary.Count > 0)
                        {
                            // TryAdd keeps the first value for a key, so a later experiment
                            // holding the same key cannot overwrite it. This entry is wrapped as a
                            // one-element list so it has the same shape as the list entry.
                            configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>> { valueDictionary });
                        }
                    }
                    if (item2.Key.Equals(listKey))
                    {
                        List<Dictionary<string, object>> values = item2.GetValues();
                        foreach (Dictionary<string, object> item3 in values)
                        {
                            DebugLogger.LogInfoPortion(Strings.StringTable.GetListLogPrefix() + listKey + Strings.StringTable.GetListLogSeparator() + JsonConvert.SerializeObject(item3));
                        }
                        // Empty lists and empty JSON strings are never cached, which leaves the
                        // key absent for TryInvokeConfigValue's onMissing path.
                        if (values.Count > 0)
                        {
                            configCache.TryAdd(item2.Key, values);
                        }
                    }
                    if (item2.Key.Equals(stringConfigKey))
                    {
                        DebugLogger.LogInfoPortion(Strings.StringTable.GetStringConfigLogPrefix() + stringConfigKey + Strings.StringTable.GetStringConfigLogSeparator() + item2.Json);
                        if (!string.IsNullOrEmpty(item2.Json))
                        {
                            configCache.TryAdd(item2.Key, item2.Json);
                        }
                    }
                    if (item2.Key.Equals(DictJsonVariableKey))
                    {
                        DebugLogger.LogInfoPortion(Strings.StringTable.GetDictJsonLogPrefix() + DictJsonVariableKey + Strings.StringTable.GetDictJsonLogSeparator() + item2.Json);
                        if (!string.IsNullOrEmpty(item2.Json))
                        {
                            // There is no try here: malformed JSON throws out of this method, and
                            // ProcessConfigCache is then not reached.
                            Dictionary<string, object> value = JsonConvert.DeserializeObject<Dictionary<string, object>>(item2.Json);
                            configCache.TryAdd(item2.Key, value);
                        }
                    }
                    if (item2.Key.Equals(ActiveKey))
                    {
                        DebugLogger.LogInfoPortion(Strings.StringTable.GetActiveKeyLogPrefix() + ActiveKey + Strings.StringTable.GetActiveKeyLogSeparator() + item2.Json);
                        if (!string.IsNullOrEmpty(item2.Json))
                        {
                            configCache.TryAdd(item2.Key, item2.Json);
                        }
                    }
                    if (item2.Key.Equals(settingsKey))
                    {
                        DebugLogger.LogInfoPortion(Strings.StringTable.GetSettingsLogPrefix() + settingsKey + Strings.StringTable.GetSettingsLogSeparator() + item2.Json);
                        if (!string.IsNullOrEmpty(item2.Json))
                        {
                            configCache.TryAdd(item2.Key, item2.Json);
                        }
                    }
                }
            }
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.GetConfigCountFormat(), configCache.Count));
            // Runs only after every experiment has been scanned, so it sees the complete cache.
            ProcessConfigCache();
        }

        private static void ParseAdConfig(string json)
        {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetAdConfigLogPrefix() + json);
            // Empty input returns early without calling FinishInitialization2, unlike the
            // parse-failure path.
            if (string.IsNullOrEmpty(json))
            {
                DebugLogger.LogWarningReport(Strings.StringTable.GetEmptyAdConfigWarning());
                return;
            }
            try
            {
                JObject jObject = JObject.Parse(json);
                JToken jToken = jObject[Strings.StringTable.GetChannelsField()];
                if (jToken != null)
                {
                    SdkOptions options = currentConfig;
                    // A JSON array becomes the list as it is; any other token becomes a
                    // one-element list of its text. For example, "channels": "x" yields ["x"].
                    List<string> channels = ((jToken.Type != JTokenType.Array) ? new List<string>
                    {
                        jToken.ToString()
                    } : jToken.ToObject<List<string>>());
                    options.Channels = channels;
                }
                JToken jToken2 = jObject[Strings.StringTable.GetMediationAutoInitField()];
                if (jToken2 != null)
                {
                    // Each field is applied only when present, so absent fields keep their earlier
                    // values in currentConfig.
                    currentConfig.MeditationAutoInit = jToken2.ToObject<int>();
                }
                JToken jToken3 = jObject[Strings.StringTable.GetMustAfCallbackField()];
                if (jToken3 != null)
                {
                    currentConfig.MustAfCallback = jToken3.ToObject<int>();
                }
                if (currentConfig != null && currentConfig.Channels != null)
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.GetChannelsHeaderLog());
                    foreach (string channel in currentConfig.Channels)
                    {
                        DebugLogger.LogInfoPortion(Strings.StringTable.GetChannelLogPrefix() + channel);
                    }
                    DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.GetMediationAutoInitFormat(), currentConfig.MeditationAutoInit));
                    DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.GetMustAfCallbackFormat(), currentConfig.MustAfCallback));
                }
                else
                {
                    DebugLogger.LogErrorText(Strings.StringTable.GetMissingConfigError());
                }
            }
            catch (Exception ex)
            {
                // Parse and conversion errors are logged as warnings and not rethrown.
                DebugLogger.LogWarningReport(Strings.StringTable.GetAdConfigParseWarning() + ex.Message);
            }
            // Reached after both success and a caught exception, so any non-empty reply lets
            // initialization proceed.
            FinishInitialization2();
        }

        private static void FlushPendingCallbacksLater()
        {
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }

        public static void EmptyHook()
        {
        }

        private static void RequestSessionRefresh()
        {
            // ActiveKey is the URL stored by ConfigureServerUrl; the reply goes to ApplyConfigText
            // on CallbackCache.Instance.
            PostRequest(ActiveKey, CallbackCache.Instance.ApplyConfigText, CallbackCache.Instance.ForwardFailureDetails, Strings.StringTable.GetSessionRefreshName(), null);
        }

        private static void ApplyRemoteChannels(string json)
        {
            // Only the data field is read, and it is cast directly to JArray before conversion.
            Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            if (dictionary != null && dictionary.TryGetValue(Strings.StringTable.GetDataField(), out var value))
            {
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.GetRemoteChannelsLogFormat(), value));
                List<Dictionary<string, object>> list = ((JArray)value).ToObject<List<Dictionary<string, object>>>();
                if (list != null)
                {
                    try
                    {
                        // Dispatch, the pending flush and persistence share one try, so the JSON
                        // is saved under cacheKey only when dispatch and the queued callbacks
                        // finish without throwing.
                        DispatchConfigItems(list);
                        pendingCallbacks?.Invoke();
                        pendingCallbacks = null;
                        PlayerPrefs.SetString(cacheKey, json);
                    }
                    catch (Exception ex)
                    {
                        DebugLogger.LogErrorText(string.Format(Strings.StringTable.GetRemoteChannelsErrorFormat(), ex));
                    }
                }
            }
            else
            {
                DebugLogger.LogInfoPortion(Strings.StringTable.GetNoRemoteChannelsLog());
            }
            // cacheRestored makes this flush happen only for the first reply handled, including
            // one with no data field; after a successful dispatch the queue is already empty.
            if (!cacheRestored)
            {
                cacheRestored = true;
                FlushPendingCallbacks2();
            }
        }

        /// <summary>
        /// The body holds only the stored device id, and loginPath is both the target and the
        /// request name. The LoginCallbackHolder maps success and failure back onto the caller's
        /// callback.
        /// </summary>
        public static void RequestVerification(Action<bool, string> callback)
        {
            LoginCallbackHolder holder = new LoginCallbackHolder();
            holder.messageHandler = callback;
            Dictionary<string, object> o = new Dictionary<string, object>
            {
                {
                    Strings.StringTable.GetVerifyDeviceIdField(),
                    MobileData.InitializeStoredId()
                }
            };
            DebugLogger.LogInfoPortion(Strings.StringTable.GetVerifyLogPrefix() + JsonConvert.SerializeObject(o));
            PostRequest(loginPath, holder.PassWithText7, holder.FailWithReason7B, loginPath, o);
        }

        /// <summary>
        /// Identical behavior to ConfigureServerUrl.
        /// </summary>
        public static void ConfigureServerUrlChecked(string url, Action<bool, string> callback)
        {
            if (string.IsNullOrEmpty(url))
            {
                if (callback != null)
                {
                    callback(arg1: false, Strings.StringTable.GetRequestFailedMessage());
                }
                DebugLogger.LogErrorText(Strings.StringTable.GetEmptyUrlError());
            }
            else
            {
                ActiveKey = url;
                initCallback = callback;
            }
        }

        /// <summary>
        /// If the debug field is present, its text is compared with string.Equals, which is ordinal
        /// and case-sensitive, and isDebug and isPrintLog are always set to the same value. If the
        /// field is absent, both settings stay unchanged.
        /// </summary>
        private static void ApplyDebugSettings(string json)
        {
            Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            if (dictionary != null && dictionary.TryGetValue(Strings.StringTable.GetDebugField(), out var value))
            {
                bool flag = value.ToString().Equals(Strings.StringTable.GetDebugEnabledValue());
                SDKConfig.Instance.isDebug = flag;
                SDKConfig.Instance.isPrintLog = flag;
            }
        }
    }
}
