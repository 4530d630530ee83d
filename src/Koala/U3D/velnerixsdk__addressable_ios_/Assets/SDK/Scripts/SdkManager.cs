/*
 * Builds the SDK's startup sequence and its remote requests on one shared PostRequest helper,
 * which takes a request key, a success handler, a failure handler, a cache key and an optional
 * body for each call. FetchConfig3 clears isReady and autoInitStarted, MarkReady either runs
 * CompleteInit at once or parks it in onReady, and CompleteInit raises InitCompleted and reports
 * device info through StopRefreshTimer. The config parsers fill currentConfig and then call
 * FinishInitialization2, and ApplyAbTestVariables fills configCache, which the TryInvokeCached
 * methods read back. Listener add and remove methods update the static delegates without a lock,
 * through compare-exchange loops.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OPS.Obfuscator.Attribute;
using Strings;
using UnityEngine;

namespace AdSdk
{
    public partial class SdkManager
    {
        /// <summary>
        /// Routes the result through the AccountRequest object, which holds the callback, so
        /// PassWithMessage4 or FailWithReason4 can reach it. loginEndpoint serves as both the
        /// request key and the cache key, and the body has one entry: the package value under the
        /// login key.
        /// </summary>
        public static void RequestLogin2(Action<bool, string> callback)
        {
            AccountRequest request = new AccountRequest();
            request.handler = callback;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add(StringTable.LoginPackageKey(), MobileData.FallbackTextB);
            DebugLogger.LogInfoPortion(StringTable.LoginRequestLog() + JsonConvert.SerializeObject(dict));
            // RequestRegistration and RequestAccountRecovery post to the same endpoint with the
            // same handlers; only the body key and the log text differ.
            PostRequest(loginEndpoint, request.PassWithMessage4, request.FailWithReason4, loginEndpoint, dict);
        }

        /// <summary>
        /// Clears both flags before posting. A later MarkReady then defers CompleteInit until
        /// isReady is set again, and the autoInitStarted guard lets CompleteInit run once more in
        /// the new cycle.
        /// </summary>
        public static void FetchConfig3()
        {
            isReady = false;
            autoInitStarted = false;
            PostRequest(configRequestKey, ParseChannelConfigText, HandleSessionFailure, StringTable.DefaultCacheKey(), null);
        }

        private static void CompleteInit()
        {
            // Limits CompleteInit to one run per FetchConfig3 cycle; a repeat call neither raises
            // InitCompleted nor stops the timer.
            if (autoInitStarted)
            {
                return;
            }

            autoInitStarted = true;
            // A matched campaign takes its own path and returns early, so the MeditationAutoInit
            // check below never applies to it.
            if (IsChannelMatched(AnalyticsReporter.CampaignId))
            {
                RunMatchedChannelFlow();
                AnalyticsReporter.ReportStartup();
                return;
            }

            // The lifted comparison is true when currentConfig is null, because null != 0. With a
            // null config or a value of 5, InitCompleted fires; with 0 it does not.
            // StopRefreshTimer still runs in every case.
            if (currentConfig?.MeditationAutoInit != 0)
            {
                InitCompleted?.Invoke();
            }

            StopRefreshTimer();
        }

        /// <summary>A campaign from the channel list starts the mediation at once, whatever meditation_autoinit says.</summary>
        private static void RunMatchedChannelFlow()
        {
            DebugLogger.LogInfoPortion("[BizConfig] channel matched: " + AnalyticsReporter.CampaignId);
            // Cancels the timer and sends device info before the InitCompleted listeners run.
            StopRefreshTimer();
            InitCompleted?.Invoke();
        }

        /// <summary>
        /// Lock-free add. It snapshots the delegate, combines the listener with it, and swaps the
        /// result in only if the field still holds the snapshot. If another thread changed the
        /// field in between, CompareExchange returns that newer value and the loop retries against
        /// it, so no concurrent add or remove is lost.
        /// </summary>
        public static void AddReadyListener2(Action listener)
        {
            Action handler = InitCompleted2;
            Action comparand;
            do
            {
                comparand = handler;
                Action combined = (Action) Delegate.Combine(comparand, listener);
                handler = System.Threading.Interlocked.CompareExchange(ref InitCompleted2, combined, comparand);
            } while (!ReferenceEquals(handler, comparand));
        }

        /// <summary>
        /// Runs every queued callback once and then clears the queue, so a second call does nothing
        /// until more callbacks are queued. FlushQueuedActions behaves the same way.
        /// </summary>
        private static void InvokeQueuedActions()
        {
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }

        /// <summary>
        /// Delegate.Remove drops the last occurrence of the listener. An absent listener leaves the
        /// chain unchanged, and removing the only listener sets the field to null. Uses the same
        /// retry loop as AddReadyListener2.
        /// </summary>
        public static void RemoveDataListener(Action<Dictionary<string, object>> listener)
        {
            Action<Dictionary<string, object>> handler = DataReceived;
            Action<Dictionary<string, object>> comparand;
            do
            {
                comparand = handler;
                Action<Dictionary<string, object>> reduced = (Action<Dictionary<string, object>>) Delegate.Remove(comparand, listener);
                handler = System.Threading.Interlocked.CompareExchange(ref DataReceived, reduced, comparand);
            } while (!ReferenceEquals(handler, comparand));
        }

        /// <summary>
        /// BizConfigState carries the callback to ParseItems3. The failure handler is a shared
        /// logging method with no link to state, so the callback is reached only through
        /// ParseItems3.
        /// </summary>
        public static void FetchItems(Action<List<RevenueInfo>> callback)
        {
            BizConfigState state = new BizConfigState();
            state.ItemsParsed = callback;
            PostRequest(ConfigListRequestType, state.ParseItems3, CallbackCache.Instance.LogQueuedStatus3, StringTable.ItemsCacheKey(), null);
        }

        /// <summary>
        /// Removes an ad source listener with the same compare-exchange retry as the other remove
        /// methods.
        /// </summary>
        public static void RemoveAdSourceListener(Action<AdSourceData> listener)
        {
            Action<AdSourceData> handler = AdSourceLoaded;
            Action<AdSourceData> comparand;
            do
            {
                comparand = handler;
                Action<AdSourceData> reduced = (Action<AdSourceData>) Delegate.Remove(comparand, listener);
                handler = System.Threading.Interlocked.CompareExchange(ref AdSourceLoaded, reduced, comparand);
            } while (!ReferenceEquals(handler, comparand));
        }

        /// <summary>
        /// FetchSettings, RefreshSettings, SyncSettings and PollSettings send the same request to
        /// the same handlers and differ only in cache key. FetchSettings and SyncSettings share
        /// SettingsCacheKey.
        /// </summary>
        public static void FetchSettings()
        {
            PostRequest(FetchRequestName, CallbackCache.Instance.ApplyFloatSetting5, CallbackCache.Instance.LogLoadError, StringTable.SettingsCacheKey(), null);
        }

        private static void FlushQueuedActions()
        {
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }

        private static void ReportDeviceInfo2()
        {
            // initStarted is never cleared anywhere in this class, so the device info post happens
            // at most once per process. SendDeviceInfo2 shares this flag, so only the first of the
            // two ever sends.
            if (initStarted)
            {
                DebugLogger.LogInfoPortion("SDK already init");
                return;
            }

            initStarted = true;
            // Reads the stored device id and the iOS advertising and vendor identifiers, then
            // sends them with the app version, package, campaign and tracking ids in a seven-entry
            // body.
            string deviceId = MobileData.InitializeStoredId();
            string idfa = IosIdentifiers.ReadIdfa();
            string idfv = IosIdentifiers.FetchIdfv();
            DebugLogger.LogInfoPortion(StringTable.IdfaLogPrefix() + idfa);
            DebugLogger.LogInfoPortion(StringTable.IdfvLogPrefix() + idfv);
            Dictionary<string, object> body = new Dictionary<string, object>
            {
                {StringTable.DeviceIdKey(), deviceId},
                {StringTable.IdfaKey(), idfa},
                {StringTable.IdfvKey(), idfv},
                {StringTable.VersionKey(), Application.version},
                {StringTable.PackageKey(), MobileData.FallbackTextB},
                {StringTable.CampaignKey(), AnalyticsReporter.CampaignId},
                {StringTable.TrackingKey(), AnalyticsReporter.TrackingId}
            };
            DebugLogger.LogInfoPortion("CurrentInitAppCfgArg: " + JsonConvert.SerializeObject(body) + StringTable.DeviceInfoLogSuffix());
            // ApplyConfigResponse2 handles the reply and ReloadConfigFallback handles a failed
            // request.
            PostRequest(StringTable.DeviceInfoRequestKey(), ApplyConfigResponse2, ReloadConfigFallback, StringTable.DeviceInfoCacheKey(), body);
        }

        private static void ResetSession()
        {
            DebugLogger.LogInfoPortion("OnRemoteAssetBeginFail");
            // Reprocesses whatever configCache holds now, without making a new request.
            ProcessConfigCache();
        }

        public static string GetSessionId2()
        {
            return sessionId;
        }

        /// <summary>
        /// The attribute keeps this method's name intact so it can still be found by reflection.
        /// </summary>
        [NotObfuscatedCauseAttribute("Because the method might be a method called through reflection.")]
        private static void StopRefreshTimer()
        {
            DebugLogger.LogInfoPortion("WaiTimer-->Event push 5 seconds config do not return");
            // Nulling retryTimer after cancelling makes a second call skip Cancel.
            // ReportDeviceInfo still runs on every call.
            if (retryTimer != null)
            {
                UnityTimer.Timer.Cancel(retryTimer);
                retryTimer = null;
            }
            ReportDeviceInfo();
        }

        public static void RequestRegistration(Action<bool, string> callback)
        {
            AccountRequest request = new AccountRequest();
            request.handler = callback;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add(StringTable.RegistrationPackageKey(), MobileData.FallbackTextB);
            DebugLogger.LogInfoPortion(StringTable.RegistrationRequestLog() + JsonConvert.SerializeObject(dict));
            PostRequest(loginEndpoint, request.PassWithMessage4, request.FailWithReason4, loginEndpoint, dict);
        }

        /// <summary>
        /// Same lock-free add loop as AddReadyListener2, applied to DataReceived;
        /// SubscribeDataListener is identical.
        /// </summary>
        public static void AddDataListener(Action<Dictionary<string, object>> listener)
        {
            Action<Dictionary<string, object>> handler = DataReceived;
            Action<Dictionary<string, object>> comparand;
            do
            {
                comparand = handler;
                Action<Dictionary<string, object>> combined = (Action<Dictionary<string, object>>) Delegate.Combine(comparand, listener);
                handler = System.Threading.Interlocked.CompareExchange(ref DataReceived, combined, comparand);
            } while (!ReferenceEquals(handler, comparand));
        }

        public static void RegisterDataCallback(Action<Dictionary<string, object>> callback)
        {
            // Forwards directly to FetchVariables2 with the caller's callback.
            FetchVariables2(callback);
        }

        private static string NormalizeText(string content)
        {
            // Null and empty input both return string.Empty rather than null.
            if (string.IsNullOrEmpty(content))
            {
                return string.Empty;
            }

            // After trimming, each run of the listed characters collapses to one space. For
            // example, "-foo*\n[bar]~" becomes " foo bar ": "-" becomes one space, "*\n[" becomes
            // one space and "]~" becomes one space. The trailing '-' in the class is a literal
            // hyphen, and \b here is the backspace character.
            return System.Text.RegularExpressions.Regex.Replace(content.Trim(), "[*~\\[\\]\n\t\b\r-]+", "\u0020");
        }

        /// <summary>
        /// Same compare-exchange removal, applied to InitCompleted2.
        /// </summary>
        public static void RemoveReadyListener2(Action listener)
        {
            Action handler = InitCompleted2;
            Action comparand;
            do
            {
                comparand = handler;
                Action reduced = (Action) Delegate.Remove(comparand, listener);
                handler = System.Threading.Interlocked.CompareExchange(ref InitCompleted2, reduced, comparand);
            } while (!ReferenceEquals(handler, comparand));
        }

        /// <summary>The keys of a payment order's body.</summary>
        private static class CookieKeys
        {
            /// <summary>
            /// Keys taken from StringTable are resolved once, when CookieKeys is first used; the
            /// rest are literals.
            /// </summary>
            public static readonly string DeviceId = StringTable.StoredIdKey();
            public static readonly string Bundle = StringTable.FallbackTextKey();
            public static readonly string PaymentId = "payment_id";
            public static readonly string PaymentType = StringTable.PaymentTypeKey();
            public static readonly string CurrencyCode = "currency_code";
            public static readonly string CurrencyNum = "currency_num";
            public static readonly string Product = "product";
            public static readonly string PaymentData = "payment_data";
        }

        public static void SubmitPayment(string paymentId, PaymentTypeCode paymentType, string currencyCode, string currencyAmount,
            string product, string paymentData, Action<bool> callback)
        {
            PaymentRequest request = new PaymentRequest();
            request.flagHandler = callback;
            // Dictionary.Add throws ArgumentException if two keys are equal, so a StringTable key
            // that matched one of the literal keys would abort the request before it is sent.
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add(CookieKeys.DeviceId, MobileData.InitializeStoredId());
            dict.Add(CookieKeys.Bundle, MobileData.FallbackTextB);
            dict.Add(CookieKeys.PaymentId, paymentId);
            // Enum.ToString sends the member name, or the number for a value with no named member.
            dict.Add(CookieKeys.PaymentType, paymentType.ToString());
            dict.Add(CookieKeys.CurrencyCode, currencyCode);
            dict.Add(CookieKeys.CurrencyNum, currencyAmount);
            dict.Add(CookieKeys.Product, product);
            dict.Add(CookieKeys.PaymentData, paymentData);
            string json = JsonConvert.SerializeObject(dict);
            DebugLogger.LogInfoPortion($"get intercept config-->{json}");
            // The PaymentRequest carries the bool callback, and SetFlagEnabled8 or
            // SetFlagDisabled5 receives the outcome. SubmitPaymentRequest builds the identical
            // request.
            PostRequest(paymentEndpoint, request.SetFlagEnabled8, request.SetFlagDisabled5, paymentEndpoint, dict);
        }

        private static void TryInvokeCached2(string data, Action<object> onFound, Action onMissing)
        {
            // A missing key calls onMissing. A present key calls onFound, and if onFound throws,
            // the error is logged and onMissing runs too, so both handlers can have run for one
            // key. A null handler is skipped.
            if (!configCache.TryGetValue(data, out var obj))
            {
                onMissing?.Invoke();
            }
            else
            {
                try
                {
                    onFound?.Invoke(obj);
                }
                catch (Exception e)
                {
                    DebugLogger.LogErrorText($"THThread-->{data} get execute fail-->{e.Message}");
                    onMissing?.Invoke();
                }
            }
        }

        public static void SetSessionId(string value)
        {
            sessionId = value;
        }

        public static void RefreshSettings()
        {
            PostRequest(FetchRequestName, CallbackCache.Instance.ApplyFloatSetting5, CallbackCache.Instance.LogLoadError, StringTable.RefreshCacheKey(), null);
        }

        public static void UnsubscribeDataListener(Action<Dictionary<string, object>> listener)
        {
            Action<Dictionary<string, object>> handler = DataReceived;
            Action<Dictionary<string, object>> comparand;
            do
            {
                comparand = handler;
                Action<Dictionary<string, object>> reduced = (Action<Dictionary<string, object>>) Delegate.Remove(comparand, listener);
                handler = System.Threading.Interlocked.CompareExchange(ref DataReceived, reduced, comparand);
            } while (!ReferenceEquals(handler, comparand));
        }

        public static void DoNothing()
        {
        }

        public static void FetchStartupConfig()
        {
            // Uses stringConfigKey as the request key, with ParseAdSource on success and
            // OnStartFailed on failure.
            PostRequest(stringConfigKey, ParseAdSource, OnStartFailed, StringTable.DefaultCacheKey(), null);
        }

        public static void SyncSettings()
        {
            PostRequest(FetchRequestName, CallbackCache.Instance.ApplyFloatSetting5, CallbackCache.Instance.LogLoadError, StringTable.SettingsCacheKey(), null);
        }

        static void ApplyServerConfig2(string json)
        {
            DebugLogger.LogInfoPortion($"InitSdkCfgFinish-->{json}");
            // An empty reply returns before FinishInitialization2, so startup does not continue
            // from this path. A reply that fails to parse still reaches FinishInitialization2
            // through the catch.
            if (string.IsNullOrEmpty(json))
            {
                DebugLogger.LogWarningReport("InitSdkCfgFinish-->Interface return to empty");
                return;
            }

            try
            {
                JObject root = JObject.Parse(json);
                JToken JsonData = root["data"];
                if (JsonData != null)
                {
                    // A scalar "data" is wrapped as a one-item list, so "data":"abc" gives
                    // ["abc"], while an array maps item by item.
                    currentConfig.Channels = JsonData.Type != JTokenType.Array
                        ? new List<string> {JsonData.ToString()}
                        : JsonData.ToObject<List<string>>();
                }

                JToken ReturnInterval = root["cnlWaitTm"];
                if (ReturnInterval != null)
                {
                    // cnlWaitTm feeds MeditationAutoInit, which CompleteInit tests against zero.
                    // ToObject<int> also accepts numeric strings such as "5", and a non-numeric
                    // value throws into the catch.
                    currentConfig.MeditationAutoInit = ReturnInterval.ToObject<int>();
                }

                JToken AppsFlyerWaitTm = root["afWaitTm"];
                if (AppsFlyerWaitTm != null)
                {
                    // If this conversion throws, the channel list and MeditationAutoInit assigned
                    // above keep their new values.
                    currentConfig.MustAfCallback = AppsFlyerWaitTm.ToObject<int>();
                }

                if (currentConfig?.Channels != null)
                {
                    DebugLogger.LogInfoPortion("------Configured channels obtained from the Internet------");
                    foreach (var channel in currentConfig.Channels)
                    {
                        DebugLogger.LogInfoPortion($"Single valid channel data-->{channel}");
                    }

                    DebugLogger.LogInfoPortion($"Event Reporting Timeout-->{currentConfig.MeditationAutoInit}");
                    DebugLogger.LogInfoPortion($"AF method callback timeout-->{currentConfig.MustAfCallback}");
                }
                else
                {
                    DebugLogger.LogErrorText("No valid channel data; events will not be reported temporarily");
                }
            }
            catch (Exception e)
            {
                DebugLogger.LogWarningReport($"Error parsing SDK initialization configuration channel data interface{e.Message}");
            }

            FinishInitialization2();
        }

        private static void FetchUserSettings()
        {
            // CallbackCache's ApplyStringResult takes the reply, and failures are only logged
            // through LogHint.
            PostRequest(settingsKey, CallbackCache.Instance.ApplyStringResult, CallbackCache.Instance.LogHint, StringTable.UserSettingsCacheKey(), null);
        }

        static void ApplyAbTestVariables(string json)
        {
            DebugLogger.LogInfoPortion($"RespJson-->{json}");
            // Keeps the raw reply text before parsing, even when no variable matches.
            ConfigText = json;
            var variables = ConfigParser.ParseConfigList(json);
            foreach (var variable in variables)
            {
                // Group ids are assigned before the variables are scanned.
                variable.AssignGroupIdsToVariables();
                foreach (var v in variable.variableDatas)
                {
                    if (v.Key.Equals(DictionaryListKey))
                    {
                        Dictionary<string, object> dictionary = v.GetValue();
                        DebugLogger.LogInfoPortion($"the-->{DictionaryListKey} Encapsulation dictionary data-->{JsonConvert.SerializeObject(dictionary)}");
                        // An empty dictionary is not cached, so a lookup for DictionaryListKey
                        // then hits onMissing.
                        if (dictionary.Count > 0)
                        {
                            // TryAdd keeps the first value stored under a key, so a later variable
                            // with the same key is ignored until that entry is removed.
                            configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>>() {dictionary});
                        }
                    }

                    if (v.Key.Equals(listKey))
                    {
                        var dictionaries = v.GetValues();
                        foreach (var item in dictionaries)
                        {
                            DebugLogger.LogInfoPortion($"the-->{listKey} Encapsulation dictionary data-->{JsonConvert.SerializeObject(item)}");
                        }

                        // Only a non-empty list is cached, under the variable's own key.
                        if (dictionaries.Count > 0)
                        {
                            configCache.TryAdd(v.Key, dictionaries);
                        }
                    }

                    if (v.Key.Equals(stringConfigKey))
                    {
                        DebugLogger.LogInfoPortion($"Variables for--> {stringConfigKey} Json data for-->{v.Json}");
                        if (!string.IsNullOrEmpty(v.Json))
                        {
                            configCache.TryAdd(v.Key, v.Json);
                        }
                    }

                    if (v.Key.Equals(DictJsonVariableKey))
                    {
                        DebugLogger.LogInfoPortion($"Variables for--> {DictJsonVariableKey} Json data for-->{v.Json}");
                        if (!string.IsNullOrEmpty(v.Json))
                        {
                            // Malformed JSON makes DeserializeObject throw. Nothing here catches
                            // it, so ProcessConfigCache is skipped for that reply.
                            Dictionary<string, object> parsed =
                                JsonConvert.DeserializeObject<Dictionary<string, object>>(v.Json);
                            configCache.TryAdd(v.Key, parsed);
                        }
                    }

                    if (v.Key.Equals(ActiveKey))
                    {
                        DebugLogger.LogInfoPortion($"Variables for--> {ActiveKey} Json data for-->{v.Json}");
                        if (!string.IsNullOrEmpty(v.Json))
                        {
                            configCache.TryAdd(v.Key, v.Json);
                        }
                    }

                    if (v.Key.Equals(settingsKey))
                    {
                        DebugLogger.LogInfoPortion($"Variables for--> {settingsKey} Json data for-->{v.Json}");
                        if (!string.IsNullOrEmpty(v.Json))
                        {
                            configCache.TryAdd(v.Key, v.Json);
                        }
                    }
                }
            }

            DebugLogger.LogInfoPortion($"Merge data and cache data-->{configCache.Count}");
            // Hands the merged cache to ProcessConfigCache once every variable has been scanned.
            ProcessConfigCache();
        }

        private static void TryInvokeCachedValue3(string key, Action<object> onFound, Action onMissing)
        {
            // Follows the same found, missing and throw rules as TryInvokeCached2; only the log
            // text differs.
            if (!configCache.TryGetValue(key, out var obj))
            {
                onMissing?.Invoke();
            }
            else
            {
                try
                {
                    onFound?.Invoke(obj);
                }
                catch (Exception e)
                {
                    DebugLogger.LogErrorText($"Set--> {key} Set on configured variables Execution exception--> {e.Message}");
                    onMissing?.Invoke();
                }
            }
        }

        public static void MarkReady(bool ready)
        {
            // The lock keeps the isReady check and the storing of onReady together, so no other
            // thread holding syncLock sees one without the other.
            lock (syncLock)
            {
                if (isReady)
                {
                    // When already ready, CompleteInit runs at once while the lock is still held.
                    CompleteInit();
                    return;
                }

                // Assigning rather than combining replaces any handler stored earlier.
                onReady = CompleteInit;
            }
        }

        public static void SubmitPaymentRequest(string paymentId, PaymentTypeCode paymentType, string currencyCode, string currencyAmount,
            string product, string paymentData, Action<bool> callback)
        {
            PaymentRequest request = new PaymentRequest();
            request.flagHandler = callback;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add(CookieKeys.DeviceId, MobileData.InitializeStoredId());
            dict.Add(CookieKeys.Bundle, MobileData.FallbackTextB);
            dict.Add(CookieKeys.PaymentId, paymentId);
            dict.Add(CookieKeys.PaymentType, paymentType.ToString());
            dict.Add(CookieKeys.CurrencyCode, currencyCode);
            dict.Add(CookieKeys.CurrencyNum, currencyAmount);
            dict.Add(CookieKeys.Product, product);
            dict.Add(CookieKeys.PaymentData, paymentData);
            string json = JsonConvert.SerializeObject(dict);
            DebugLogger.LogInfoPortion($"get intercept config-->{json}");
            PostRequest(paymentEndpoint, request.SetFlagEnabled8, request.SetFlagDisabled5, paymentEndpoint, dict);
        }

        public static void FetchUserData(Action<Dictionary<string, object>> callback)
        {
            // ConfigCallbackHolder carries the callback to OnConfigText, and DictionaryListKey is
            // the request key.
            ConfigCallbackHolder holder = new ConfigCallbackHolder();
            holder.callback = callback;
            PostRequest(DictionaryListKey, holder.OnConfigText, CallbackCache.Instance.LogPrimaryStatus, StringTable.DefaultCacheKey(), null);
        }

        /// <summary>
        /// Identical to AddDataListener.
        /// </summary>
        public static void SubscribeDataListener(Action<Dictionary<string, object>> listener)
        {
            Action<Dictionary<string, object>> handler = DataReceived;
            Action<Dictionary<string, object>> comparand;
            do
            {
                comparand = handler;
                Action<Dictionary<string, object>> combined = (Action<Dictionary<string, object>>) Delegate.Combine(comparand, listener);
                handler = System.Threading.Interlocked.CompareExchange(ref DataReceived, combined, comparand);
            } while (!ReferenceEquals(handler, comparand));
        }


        public static void RequestAccountRecovery(Action<bool, string> callback)
        {
            AccountRequest request = new AccountRequest();
            request.handler = callback;
            Dictionary<string, object> dict = new Dictionary<string, object>();
            dict.Add(StringTable.RegistrationPackageKey(), MobileData.FallbackTextB);
            DebugLogger.LogInfoPortion(StringTable.RegistrationRequestLog() + JsonConvert.SerializeObject(dict));
            PostRequest(loginEndpoint, request.PassWithMessage4, request.FailWithReason4, loginEndpoint, dict);
        }

        private static void SendDeviceInfo2()
        {
            if (initStarted)
            {
                DebugLogger.LogInfoPortion("SDK already init");
                return;
            }

            initStarted = true;
            string deviceId = MobileData.InitializeStoredId();
            string idfa = IosIdentifiers.ReadIdfa();
            string idfv = IosIdentifiers.FetchIdfv();
            DebugLogger.LogInfoPortion(StringTable.IdfaLogPrefix() + idfa);
            DebugLogger.LogInfoPortion(StringTable.IdfvLogPrefix() + idfv);
            Dictionary<string, object> body = new Dictionary<string, object>
            {
                {StringTable.DeviceIdKey(), deviceId},
                {StringTable.IdfaKey(), idfa},
                {StringTable.IdfvKey(), idfv},
                {StringTable.VersionKey(), Application.version},
                {StringTable.PackageKey(), MobileData.FallbackTextB},
                {StringTable.CampaignKey(), AnalyticsReporter.CampaignId},
                {StringTable.TrackingKey(), AnalyticsReporter.TrackingId}
            };
            DebugLogger.LogInfoPortion("CurrentInitAppCfgArg: " + JsonConvert.SerializeObject(body) + StringTable.DeviceInfoLogSuffix());
            // Same body and handlers as ReportDeviceInfo2.
            PostRequest(StringTable.DeviceInfoRequestKey(), ApplyConfigResponse2, ReloadConfigFallback, StringTable.DeviceInfoCacheKey(), body);
        }

        /// <summary>
        /// Same request as FetchSettings, cached under PollCacheKey.
        /// </summary>
        public static void PollSettings()
        {
            PostRequest(FetchRequestName, CallbackCache.Instance.ApplyFloatSetting5, CallbackCache.Instance.LogLoadError, StringTable.PollCacheKey(), null);
        }

        /// <summary>
        /// Same parsing rules as ApplyServerConfig2; only one log message differs.
        /// </summary>
        static void ApplyRemoteConfig2(string json)
        {
            DebugLogger.LogInfoPortion($"InitSdkCfgFinish-->{json}");
            if (string.IsNullOrEmpty(json))
            {
                DebugLogger.LogWarningReport("InitSdkCfgFinish-->Interface return to empty");
                return;
            }

            try
            {
                JObject root = JObject.Parse(json);
                JToken JsonData = root["data"];
                if (JsonData != null)
                {
                    // Produces the same scalar-or-array channel list as ApplyServerConfig2.
                    currentConfig.Channels = JsonData.Type != JTokenType.Array
                        ? new List<string> {JsonData.ToString()}
                        : JsonData.ToObject<List<string>>();
                }

                JToken ReturnInterval = root["cnlWaitTm"];
                if (ReturnInterval != null)
                {
                    currentConfig.MeditationAutoInit = ReturnInterval.ToObject<int>();
                }

                JToken AppsFlyerWaitTm = root["afWaitTm"];
                if (AppsFlyerWaitTm != null)
                {
                    currentConfig.MustAfCallback = AppsFlyerWaitTm.ToObject<int>();
                }

                if (currentConfig?.Channels != null)
                {
                    DebugLogger.LogInfoPortion("------Configured channels obtained from the Internet------");
                    foreach (var channel in currentConfig.Channels)
                    {
                        DebugLogger.LogInfoPortion($"Single valid channel data-->{channel}");
                    }

                    DebugLogger.LogInfoPortion($"Event Reporting Timeout-->{currentConfig.MeditationAutoInit}");
                    DebugLogger.LogInfoPortion($"AF method callback timeout-->{currentConfig.MustAfCallback}");
                }
                else
                {
                    DebugLogger.LogErrorText("No valid channel data; events will not be reported temporarily");
                }
            }
            catch (Exception e)
            {
                DebugLogger.LogWarningReport($"Error parsing SDK initialization configuration channel data interface-->{e.Message}");
            }

            // Runs after a successful parse or a caught exception, but not after an empty reply.
            FinishInitialization2();
        }

        private static void TryInvokeCachedItem(string key, Action<object> onFound, Action onMissing)
        {
            // Follows the same lookup rules as TryInvokeCached2, with its own log wording.
            if (!configCache.TryGetValue(key, out var obj))
            {
                onMissing?.Invoke();
            }
            else
            {
                try
                {
                    onFound?.Invoke(obj);
                }
                catch (Exception e)
                {
                    DebugLogger.LogErrorText("Set " + key + " Set on configured variables Execution exception--> " + e.Message);
                    onMissing?.Invoke();
                }
            }
        }
    }
}
