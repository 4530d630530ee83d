/*
 * Turns configuration JSON into cached values and ad-network settings, sends the SDK's requests
 * through PostRequest, and coordinates when the SDK counts as ready. Local and remote bundles are
 * parsed into variables, and six known keys are copied into configCache before ProcessConfigCache
 * runs. List responses are dispatched first, then queued pendingCallbacks run once, and then the
 * raw response is saved to PlayerPrefs. Readiness is tracked by isReady under syncLock:
 * QueueOrRunRefresh either runs CompleteInit at once or parks it in onReady until
 * CompleteInitialization2 marks the SDK ready. Event subscription helpers swap delegates in a
 * compare-and-swap loop, so concurrent adds are not lost.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Strings;
using UnityEngine;

namespace AdSdk
{
    public partial class SdkManager {
        public static event System.Action<System.Collections.Generic.Dictionary<string, object>> DataReceived;
        /// <summary>
        /// Copies the values of six known variable keys from every config in the bundle into
        /// configCache, then processes the cache once. ConfigText keeps the raw JSON even when no
        /// variable matches. Each variable is tested against every key with separate ifs, not
        /// else-if.
        /// </summary>
        private static void ParseLocalBundle(string json) {
            DebugLogger.LogInfoPortion(StringTable.LocalBundleReceived() + json);
            ConfigText = json;
            foreach (ABConfigData configData in ConfigParser.ParseConfigList(json)) {
                configData.AssignGroupIdsToVariables();
                foreach (VariableData variable in configData.variableDatas) {
                    // A single dictionary is wrapped in a one-element list, so this key is cached
                    // in the same shape as listKey. An empty dictionary is not cached. TryAdd is
                    // used rather than an indexer, so a value already cached under the key is not
                    // replaced by a later config.
                    if (variable.Key.Equals(DictionaryListKey)) {
                        System.Collections.Generic.Dictionary<string, object> value = variable.GetValue();
                        DebugLogger.LogInfoPortion(StringTable.LocalVariablePrefix() + DictionaryListKey + StringTable.LocalDictSeparator() + JsonConvert.SerializeObject(value));
                        if (value.Count > 0) {
                            configCache.TryAdd(DictionaryListKey, new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> {
                                value
                            });
                        }
                    }
                    // Every item is logged, but the list is cached only when it has at least one
                    // entry.
                    if (variable.Key.Equals(listKey)) {
                        System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> values = variable.GetValues();
                        foreach (System.Collections.Generic.Dictionary<string, object> item in values) {
                            DebugLogger.LogInfoPortion(StringTable.LocalVariablePrefix() + listKey + StringTable.LocalDictSeparator() + JsonConvert.SerializeObject(item));
                        }
                        if (values.Count > 0) {
                            configCache.TryAdd(variable.Key, values);
                        }
                    }
                    // The JSON text is cached as is, unparsed. Null or empty text leaves the key
                    // out of the cache.
                    if (variable.Key.Equals(stringConfigKey)) {
                        DebugLogger.LogInfoPortion(StringTable.LocalVariablePrefix() + stringConfigKey + StringTable.LocalJsonSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json)) {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                    // Unlike the other text keys, this JSON is deserialized into a dictionary
                    // before caching. Malformed JSON makes JsonConvert throw, and nothing here
                    // catches it, so the remaining variables and ProcessConfigCache are skipped.
                    if (variable.Key.Equals(DictJsonVariableKey)) {
                        DebugLogger.LogInfoPortion(StringTable.LocalVariablePrefix() + DictJsonVariableKey + StringTable.LocalJsonSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json)) {
                            System.Collections.Generic.Dictionary<string, object> parsed = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, object>>(variable.Json);
                            configCache.TryAdd(variable.Key, parsed);
                        }
                    }
                    // Cached as raw text by the same rule as stringConfigKey.
                    if (variable.Key.Equals(ActiveKey)) {
                        DebugLogger.LogInfoPortion(StringTable.LocalVariablePrefix() + ActiveKey + StringTable.LocalJsonSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json)) {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                    // Cached as raw text by the same rule as stringConfigKey.
                    if (variable.Key.Equals(settingsKey)) {
                        DebugLogger.LogInfoPortion(StringTable.LocalVariablePrefix() + settingsKey + StringTable.LocalJsonSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json)) {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                }
            }
            // The cache is processed once for the whole bundle, after all configs have been read.
            DebugLogger.LogInfoPortion(string.Format(StringTable.LocalCacheCountFormat(), configCache.Count));
            ProcessConfigCache();
        }
        /// <summary>
        /// Sends the same request as RetryRequestSettings. Both use settingsKey as the endpoint
        /// value and send no body parameters.
        /// </summary>
        private static void RequestSettings() {
            PostRequest(settingsKey, CallbackCache.Instance.ApplyStringResult, CallbackCache.Instance.LogHint, StringTable.SettingsRequestName(), null);
        }
        /// <summary>
        /// Follows the same flow as ParseLocalBundle, and only the log texts differ. Both sources
        /// fill configCache by the same TryAdd rules, so whichever runs first decides the value of
        /// a key that both carry.
        /// </summary>
        private static void ParseRemoteBundle(string json) {
            DebugLogger.LogInfoPortion(StringTable.RemoteBundleReceived() + json);
            ConfigText = json;
            foreach (ABConfigData configData in ConfigParser.ParseConfigList(json)) {
                configData.AssignGroupIdsToVariables();
                foreach (VariableData variable in configData.variableDatas) {
                    if (variable.Key.Equals(DictionaryListKey)) {
                        System.Collections.Generic.Dictionary<string, object> value = variable.GetValue();
                        DebugLogger.LogInfoPortion(StringTable.RemoteDictPrefix() + DictionaryListKey + StringTable.RemoteDictSeparator() + JsonConvert.SerializeObject(value));
                        if (value.Count > 0) {
                            configCache.TryAdd(DictionaryListKey, new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> { value });
                        }
                    }
                    if (variable.Key.Equals(listKey)) {
                        System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> values = variable.GetValues();
                        foreach (System.Collections.Generic.Dictionary<string, object> item in values) {
                            DebugLogger.LogInfoPortion(StringTable.RemoteListPrefix() + listKey + StringTable.RemoteListSeparator() + JsonConvert.SerializeObject(item));
                        }
                        if (values.Count > 0) {
                            configCache.TryAdd(variable.Key, values);
                        }
                    }
                    if (variable.Key.Equals(stringConfigKey)) {
                        DebugLogger.LogInfoPortion(StringTable.RemoteStringPrefix() + stringConfigKey + StringTable.RemoteStringSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json)) {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                    if (variable.Key.Equals(DictJsonVariableKey)) {
                        DebugLogger.LogInfoPortion(StringTable.RemoteDictJsonPrefix() + DictJsonVariableKey + StringTable.RemoteDictJsonSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json)) {
                            System.Collections.Generic.Dictionary<string, object> parsed = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, object>>(variable.Json);
                            configCache.TryAdd(variable.Key, parsed);
                        }
                    }
                    if (variable.Key.Equals(ActiveKey)) {
                        DebugLogger.LogInfoPortion(StringTable.RemoteActivePrefix() + ActiveKey + StringTable.RemoteActiveSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json)) {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                    if (variable.Key.Equals(settingsKey)) {
                        DebugLogger.LogInfoPortion(StringTable.RemoteSettingsPrefix() + settingsKey + StringTable.RemoteSettingsSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json)) {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                }
            }
            DebugLogger.LogInfoPortion(string.Format(StringTable.RemoteCacheCountFormat(), configCache.Count));
            ProcessConfigCache();
        }
        public static event System.Action<int> ProgressChanged;

        /// <summary>Hands the game the iOS tracking-authorisation status it registered for (RegistIosParam).</summary>
        internal static void RaiseProgressChanged(int status) {
            ProgressChanged?.Invoke(status);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public static void AddAdSourceHandler(System.Action<AdSourceData> handler) {
            // Lock-free add: read the delegate, build the combined one, and swap it in only if the
            // field still holds what was read. If another thread changed it in between,
            // CompareExchange returns the newer value and the loop retries with it.
            System.Action<AdSourceData> current = AdSourceLoaded;
            System.Action<AdSourceData> previous;
            do {
                previous = current;
                System.Action<AdSourceData> combined = (System.Action<AdSourceData>)System.Delegate.Combine(previous, handler);
                current = System.Threading.Interlocked.CompareExchange(ref AdSourceLoaded, combined, previous);
            } while ((object)current != (object)previous);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public static void AddAdSourceCallback(System.Action<AdSourceData> handler) {
            // Identical to AddAdSourceHandler. All three adders append to the same AdSourceLoaded
            // event, so a handler passed to two of them is invoked twice per load.
            System.Action<AdSourceData> current = AdSourceLoaded;
            System.Action<AdSourceData> previous;
            do {
                previous = current;
                System.Action<AdSourceData> combined = (System.Action<AdSourceData>)System.Delegate.Combine(previous, handler);
                current = System.Threading.Interlocked.CompareExchange(ref AdSourceLoaded, combined, previous);
            } while ((object)current != (object)previous);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public static void AddAdSourceListener3(System.Action<AdSourceData> handler) {
            // A third copy of the same compare-and-swap add on AdSourceLoaded.
            System.Action<AdSourceData> current = AdSourceLoaded;
            System.Action<AdSourceData> previous;
            do {
                previous = current;
                System.Action<AdSourceData> combined = (System.Action<AdSourceData>)System.Delegate.Combine(previous, handler);
                current = System.Threading.Interlocked.CompareExchange(ref AdSourceLoaded, combined, previous);
            } while ((object)current != (object)previous);
        }
        /// <summary>
        /// Registers the stored user id with the login endpoint. The callback is kept in a new
        /// holder on each call, so overlapping registrations keep their own results. loginPath is
        /// passed both as the endpoint and as the request name.
        /// </summary>
        public static void SendRegistration(System.Action<bool, string> callback) {
            SdkManager.LoginCallbackHolder holder = new SdkManager.LoginCallbackHolder();
            holder.messageHandler = callback;
            System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object> {
                {
                    StringTable.RegistrationUserIdKey(),
                    MobileData.InitializeStoredId()
                }
            };
            DebugLogger.LogInfoPortion(StringTable.RegistrationLogPrefix() + JsonConvert.SerializeObject(parameters));
            PostRequest(loginPath, holder.PassWithText7, holder.FailWithReason7B, loginPath, parameters);
        }
        /// <summary>
        /// FetchChannelsForLocale, FetchChannelList and GetChannelListForUser all post the same
        /// ConfigListRequestType request and differ only in the request name. Each call builds its
        /// own BizConfigState, so the callbacks of overlapping calls stay separate.
        /// </summary>
        public static void FetchChannelsForLocale(System.Action<System.Collections.Generic.List<RevenueInfo>> callback) {
            SdkManager.BizConfigState state = new SdkManager.BizConfigState();
            state.ItemsParsed = callback;
            PostRequest(ConfigListRequestType, state.ParseItems3, CallbackCache.Instance.LogQueuedStatus3, StringTable.LocaleChannelRequestName(), null);
        }
        public static void FetchChannelList(System.Action<System.Collections.Generic.List<RevenueInfo>> callback) {
            SdkManager.BizConfigState state = new SdkManager.BizConfigState();
            state.ItemsParsed = callback;
            PostRequest(ConfigListRequestType, state.ParseItems3, CallbackCache.Instance.LogQueuedStatus3, StringTable.ChannelListRequestName(), null);
        }

        /// <summary>
        /// Builds the payment body from the stored user id, the country text, the item, the payment
        /// type as its ToString text, and four free fields. A null field is still added as its key
        /// with a null value. paymentEndpoint is also passed as the request name, and
        /// HandlePaymentResponse compares against that name to choose its payment rules.
        /// </summary>
        public static void SendPaymentRequest(string itemId, PaymentTypeCode paymentType, string fieldA, string fieldB, string fieldC, string fieldD, System.Action<bool> callback) {
            SdkManager.PaymentRequest request = new SdkManager.PaymentRequest();
            request.flagHandler = callback;
            System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();
            parameters.Add(StringTable.PaymentUserIdKey(), MobileData.InitializeStoredId());
            parameters.Add(StringTable.PaymentCountryKey(), MobileData.FallbackTextB);
            parameters.Add(StringTable.PaymentItemKey(), itemId);
            parameters.Add(StringTable.PaymentTypeKey(), paymentType.ToString());
            parameters.Add(StringTable.PaymentFieldAKey(), fieldA);
            parameters.Add(StringTable.PaymentFieldBKey(), fieldB);
            parameters.Add(StringTable.PaymentFieldCKey(), fieldC);
            parameters.Add(StringTable.PaymentFieldDKey(), fieldD);
            DebugLogger.LogInfoPortion(StringTable.PaymentLogPrefix() + JsonConvert.SerializeObject(parameters));
            PostRequest(paymentEndpoint, request.SetFlagEnabled8, request.SetFlagDisabled5, paymentEndpoint, parameters);
        }
        private static void RetryRequestSettings() {
            PostRequest(settingsKey, CallbackCache.Instance.ApplyStringResult, CallbackCache.Instance.LogHint, StringTable.SettingsRequestName(), null);
        }
        public static void RunWhenReady2(System.Action callback) {
            LoadConfigList2(callback);
        }
        public static void DoNothing2() {
        }
        /// <summary>
        /// RequestStatusUpdate and RequestStatusWithSession hit FetchRequestName with the same
        /// handlers; only the request name differs.
        /// </summary>
        public static void RequestStatusUpdate() {
            PostRequest(FetchRequestName, CallbackCache.Instance.ApplyFloatSetting5, CallbackCache.Instance.LogLoadError, StringTable.DefaultRequestName(), null);
        }
        public static void RequestStatusWithSession() {
            PostRequest(FetchRequestName, CallbackCache.Instance.ApplyFloatSetting5, CallbackCache.Instance.LogLoadError, StringTable.SessionRequestName(), null);
        }
        public static void GetChannelList(System.Action<System.Collections.Generic.List<RevenueInfo>> callback) {
            FetchProducts(callback);
        }
        /// <summary>
        /// The flags are cleared before the request is sent. Until CompleteInitialization2 sets
        /// isReady again, QueueOrRunRefresh parks CompleteInit in onReady instead of running it.
        /// </summary>
        public static void ResetState() {
            isReady = false;
            autoInitStarted = false;
            PostRequest(configRequestKey, ParseChannelConfigText, HandleSessionFailure, StringTable.ResetRequestName(), null);
        }

        /// <summary>
        /// Returns false when there is no config or its channel list is null or empty. A null or
        /// empty name falls back to defaultChannel, and the name is lower-cased with the invariant
        /// culture before MatchesNameA tests each channel. For example, "AdMob" is checked as
        /// "admob". The log shows the caller's original text next to the normalized name and the
        /// whole current config.
        /// </summary>
        public static bool IsChannelEnabled(string channelName) {
            SdkManager.ChannelCheck check = new SdkManager.ChannelCheck();
            if (currentConfig?.Channels == null || currentConfig.Channels.Count == 0) {
                return false;
            }
            string name = string.IsNullOrEmpty(channelName) ? defaultChannel : channelName;
            check.expectedName = name.ToLowerInvariant();
            bool enabled = currentConfig.Channels.Any(check.MatchesNameA);
            DebugLogger.LogInfoPortion(StringTable.ChannelCheckPrefix() + channelName + StringTable.ChannelCheckNormalized() + check.expectedName + StringTable.ChannelCheckSeparator() + string.Format(StringTable.ChannelCheckResultFormat(), JsonConvert.SerializeObject(currentConfig), enabled));
            return enabled;
        }
        /// <summary>
        /// Handles the settings list response. Newtonsoft leaves nested arrays as JArray when
        /// deserializing into Dictionary&lt;string, object&gt;, hence the cast and ToObject.
        /// Dispatch, the queued callbacks and the PlayerPrefs save run in that order inside one
        /// try. If dispatch or a callback throws, the error is logged, pendingCallbacks is not
        /// cleared, and the response is not saved.
        /// </summary>
        private static void ProcessSettingsResponse(string response) {
            System.Collections.Generic.Dictionary<string, object> data = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, object>>(response);
            object listValue;
            if (data != null && data.TryGetValue(StringTable.SettingsListKey(), out listValue)) {
                DebugLogger.LogInfoPortion(string.Format(StringTable.SettingsListFormat(), listValue));
                System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> items = ((JArray)listValue).ToObject<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>>();
                if (items != null) {
                    try {
                        DispatchConfigItems(items);
                        pendingCallbacks?.Invoke();
                        pendingCallbacks = null;
                        PlayerPrefs.SetString(cacheKey, response);
                    } catch (System.Exception ex) {
                        DebugLogger.LogErrorText(string.Format(StringTable.SettingsErrorFormat(), ex));
                    }
                }
            } else {
                DebugLogger.LogInfoPortion(StringTable.SettingsListMissing());
            }
            // Runs whether or not a list was found or dispatch failed. cacheRestored is shared
            // with ProcessConfigResponse and nothing in this file sets it back, so only the first
            // response of either kind runs FlushPendingCallbacks2.
            if (!cacheRestored) {
                cacheRestored = true;
                FlushPendingCallbacks2();
            }
        }

        /// <summary>
        /// Routes each entry to the manager for its ad network. The type is looked up through
        /// TryGetValueByNormalizedAlias and compared case-insensitively to each network constant.
        /// Entries without a type are skipped, and a type matching no constant is ignored. The
        /// checks are separate ifs, so an entry reaches every manager whose constant equals its
        /// type.
        /// </summary>
        private static void DispatchChannelEntries(System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> entries) {
            foreach (System.Collections.Generic.Dictionary<string, object> entry in entries) {
                object type;
                if (KeyMatchExtensions.TryGetValueByNormalizedAlias(entry, StringTable.ChannelTypeKey(), out type)) {
                    if (type.ToString().Equals(ApiConstants.AdMob, StringComparison.OrdinalIgnoreCase)) {
                        AdMobManager.ApplyRemoteConfigF(entry);
                    }
                    if (type.ToString().Equals(ApiConstants.Bigo, StringComparison.OrdinalIgnoreCase)) {
                        BigoAdsManager.ApplyConfigC(entry);
                    }
                    if (type.ToString().Equals(ApiConstants.Kwai, StringComparison.OrdinalIgnoreCase)) {
                        NetworkState.ParseRemoteConfig(entry);
                    }
                    if (type.ToString().Equals(ApiConstants.InHouse, StringComparison.OrdinalIgnoreCase)) {
                        SdkBootstrap.ApplyRemoteOverrides(entry);
                    }
                    if (type.ToString().Equals(ApiConstants.Vosaco, StringComparison.OrdinalIgnoreCase)) {
                        AdController2.ApplyRemoteConfig(entry);
                    }
                    if (type.ToString().Equals(ApiConstants.Max, StringComparison.OrdinalIgnoreCase)) {
                        AdsInitializer.ApplyRemoteConfigE(entry);
                    }
                    if (type.ToString().Equals(ApiConstants.TopOn, StringComparison.OrdinalIgnoreCase)) {
                        TopOnAdBridge.ApplyFallbackSettings(entry);
                    }
                }
            }
        }
        /// <summary>
        /// Posts to whatever ActiveKey holds, so a URL given to SetApiUrl is used only if SetApiUrl
        /// ran before this.
        /// </summary>
        private static void RequestApiConfig() {
            PostRequest(ActiveKey, CallbackCache.Instance.ApplyConfigText, CallbackCache.Instance.ForwardFailureDetails, StringTable.DefaultRequestName(), null);
        }
        public static void GetChannelListForUser(System.Action<System.Collections.Generic.List<RevenueInfo>> callback) {
            SdkManager.BizConfigState state = new SdkManager.BizConfigState();
            state.ItemsParsed = callback;
            PostRequest(ConfigListRequestType, state.ParseItems3, CallbackCache.Instance.LogQueuedStatus3, StringTable.DefaultRequestName(), null);
        }
        /// <summary>
        /// Turns ad-source JSON into AdSourceData and raises AdSourceLoaded. Empty input only logs
        /// a warning, and a null result raises nothing. The event is invoked inside the try, so
        /// exceptions from the loader or from any subscriber are caught, and only their message is
        /// logged.
        /// </summary>
        private static void ParseAdSource(string json) {
            if (string.IsNullOrEmpty(json)) {
                DebugLogger.LogWarningReport(StringTable.EmptyAdSourceWarning());
                return;
            }
            try {
                AdSourceData adSource = AdSourceLoader.LoadAdSource(json);
                if (adSource != null) {
                    AdSourceLoaded?.Invoke(adSource);
                }
            } catch (System.Exception ex) {
                DebugLogger.LogWarningReport(StringTable.AdSourceParseError() + ex.Message);
            }
        }
        /// <summary>
        /// Runs the queued callbacks once and clears the queue. If one callback throws, the later
        /// ones in the chain do not run and the queue is not cleared.
        /// </summary>
        private static void RunPendingCallbacks() {
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }
        /// <summary>
        /// Same flow as ProcessSettingsResponse, but reads the list under ConfigListKey. Both save
        /// to the same cacheKey, so the last successful response of either kind is the one kept.
        /// </summary>
        private static void ProcessConfigResponse(string response) {
            System.Collections.Generic.Dictionary<string, object> data = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, object>>(response);
            object listValue;
            if (data != null && data.TryGetValue(StringTable.ConfigListKey(), out listValue)) {
                DebugLogger.LogInfoPortion(string.Format(StringTable.ConfigListFormat(), listValue));
                System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>> items = ((JArray)listValue).ToObject<System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>>();
                if (items != null) {
                    try {
                        DispatchConfigItems(items);
                        pendingCallbacks?.Invoke();
                        pendingCallbacks = null;
                        PlayerPrefs.SetString(cacheKey, response);
                    } catch (System.Exception ex) {
                        DebugLogger.LogErrorText(string.Format(StringTable.ConfigErrorFormat(), ex));
                    }
                }
            } else {
                DebugLogger.LogInfoPortion(StringTable.ConfigListMissing());
            }
            if (!cacheRestored) {
                cacheRestored = true;
                FlushPendingCallbacks2();
            }
        }
        [System.Runtime.CompilerServices.SpecialName]
        public static void AddReadyCallback(System.Action handler) {
            // Same compare-and-swap loop as the ad-source adders, applied to InitCompleted2.
            System.Action current = InitCompleted2;
            System.Action previous;
            do {
                previous = current;
                System.Action combined = (System.Action)System.Delegate.Combine(previous, handler);
                current = System.Threading.Interlocked.CompareExchange(ref InitCompleted2, combined, previous);
            } while ((object)current != (object)previous);
        }
        [System.Runtime.CompilerServices.SpecialName]
        public static void UnsubscribeReady(System.Action handler) {
            // Delegate.Remove drops the last occurrence of the handler. A handler that was never
            // added leaves the event unchanged, and the loop still ends after one exchange.
            System.Action current = InitCompleted2;
            System.Action previous;
            do {
                previous = current;
                System.Action remaining = (System.Action)System.Delegate.Remove(previous, handler);
                current = System.Threading.Interlocked.CompareExchange(ref InitCompleted2, remaining, previous);
            } while ((object)current != (object)previous);
        }
        /// <summary>
        /// Under syncLock, runs CompleteInit now if the SDK is ready, or else stores it in onReady
        /// for CompleteInitialization2. onReady holds a single action, so several calls before
        /// readiness still lead to one deferred CompleteInit.
        /// </summary>
        public static void QueueOrRunRefresh(bool force) {
            lock (syncLock) {
                if (isReady) {
                    CompleteInit();
                    return;
                }
                onReady = CompleteInit;
            }
        }
        /// <summary>
        /// Same invoke-then-clear as RunPendingCallbacks.
        /// </summary>
        private static void InvokePendingCallbacks() {
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }
        
        /// <summary>
        /// Marks the SDK ready, publishes the config and runs any parked action, all under
        /// syncLock, so QueueOrRunRefresh cannot fall between setting the flag and checking
        /// onReady. It then branches on the channel list and MustAfCallback. With at least one
        /// channel, nothing more happens. With no channels, a MustAfCallback of 0 logs, runs
        /// CompleteInit and still calls DoNothing; 1 stops; null or any other value calls
        /// DoNothing.
        /// </summary>
        private static void CompleteInitialization2() {
            lock (syncLock) {
                isReady = true;
                SanitizeStrings(currentConfig?.Channels);
                AdConfigReceived?.Invoke(currentConfig);
                if (onReady != null) {
                    DebugLogger.LogInfoPortion(StringTable.PendingReadyLog());
                    onReady();
                    onReady = null;
                }
                bool runFallback = true;
                bool hasChannels;
                // hasChannels is true only for a non-null list with at least one entry.
                if (currentConfig?.Channels != null) {
                    SdkOptions config = currentConfig;
                    if (config == null) {
                        hasChannels = false;
                    } else {
                        hasChannels = config.Channels.Count > 0;
                    }
                } else {
                    hasChannels = false;
                }
                int? mustAfCallback = currentConfig?.MustAfCallback;
                if (hasChannels) {
                    runFallback = false;
                } else {
                    int? callbackMode = mustAfCallback;
                    int expected = 0;
                    // GetValueOrDefault turns null into 0, so the null test is what keeps a
                    // missing MustAfCallback out of this branch. Example: with no channels,
                    // MustAfCallback 0, and CompleteInit parked by QueueOrRunRefresh, CompleteInit
                    // runs once from onReady above and again here.
                    if (callbackMode.GetValueOrDefault() == expected & callbackMode != null) {
                        DebugLogger.LogInfoPortion(StringTable.NoChannelsLog());
                        CompleteInit();
                    } else {
                        callbackMode = mustAfCallback;
                        expected = 1;
                        // runFallback becomes false only when MustAfCallback is exactly 1.
                        runFallback = !(callbackMode.GetValueOrDefault() == expected & callbackMode != null);
                    }
                }
                if (runFallback) {
                    DoNothing();
                }
            }
        }
        public static void RegisterDataListener(System.Action<System.Collections.Generic.Dictionary<string, object>> listener) {
            FetchVariables2(listener);
        }
        /// <summary>
        /// Logs, then processes configCache as it stands, with no new data added.
        /// </summary>
        private static void ReportFinished() {
            DebugLogger.LogInfoPortion(StringTable.FinishedLog());
            ProcessConfigCache();
        }
        /// <summary>
        /// Sends the one-time init request. initStarted is set before posting, and nothing in this
        /// file clears it; ResetState clears autoInitStarted, which is a different flag. So later
        /// calls only log, even if the first request failed.
        /// </summary>
        private static void RequestInitConfig() {
            if (initStarted) {
                DebugLogger.LogInfoPortion(StringTable.InitAlreadyStarted());
                return;
            }
            initStarted = true;
            string userId = MobileData.InitializeStoredId();
            string idfa = StringTable.DefaultIdfa();
            string idfv = StringTable.DefaultIdfv();
            // The default identifiers are replaced by these reads, so only the values from
            // IosIdentifiers reach the payload.
            idfa = IosIdentifiers.ReadIdfa();
            idfv = IosIdentifiers.FetchIdfv();
            DebugLogger.LogInfoPortion(StringTable.IdfaLogPrefix() + idfa);
            DebugLogger.LogInfoPortion(StringTable.IdfvLogPrefix() + idfv);
            System.Collections.Generic.Dictionary<string, object> parameters = new System.Collections.Generic.Dictionary<string, object>();
            parameters.Add(StringTable.InitUserIdKey(), userId);
            parameters.Add(StringTable.InitIdfaKey(), idfa);
            parameters.Add(StringTable.InitIdfvKey(), idfv);
            parameters.Add(StringTable.InitVersionKey(), Application.version);
            parameters.Add(StringTable.InitCountryKey(), MobileData.FallbackTextB);
            parameters.Add(StringTable.InitCampaignKey(), AnalyticsReporter.CampaignId);
            parameters.Add(StringTable.InitTrackingKey(), AnalyticsReporter.TrackingId);
            System.Collections.Generic.Dictionary<string, object> payload = parameters;
            DebugLogger.LogInfoPortion(StringTable.InitRequestLogPrefix() + JsonConvert.SerializeObject(payload) + StringTable.InitRequestLogSuffix());
            PostRequest(StringTable.InitEndpoint(), ApplyConfigResponse2, ReloadConfigFallback, StringTable.InitRequestName(), payload);
        }
        /// <summary>
        /// Reads a JSON response and calls at most one of onSuccess or onFailure. Every path ends
        /// with exactly one TrackUserProperty record that carries a reason text. Empty text fails
        /// at once with EmptyResponseReason.
        /// </summary>
        private static void HandlePaymentResponse(string response, System.Action<string> onSuccess, System.Action onFailure, string requestName, float requestTime) {
            string errorMessage = StringTable.ResponseDefaultError();
            if (string.IsNullOrEmpty(response)) {
                DebugLogger.LogInfoPortion(StringTable.EmptyResponsePrefix() + requestName);
                onFailure?.Invoke();
                AnalyticsReporter.TrackUserProperty(requestName, requestTime, StringTable.EmptyResponseReason(), 1);
                return;
            }
            System.Collections.Generic.Dictionary<string, object> data = JsonConvert.DeserializeObject<System.Collections.Generic.Dictionary<string, object>>(response);
            if (data != null) {
                // A code counts only if it parses as the integer 0. For the payment request name,
                // onSuccess then gets the code text, so a code of 0 passes "0". Other requests
                // with code 0 fall through to the data check.
                if (data.TryGetValue(StringTable.ResponseCodeKey(), out object code) && int.TryParse(code.ToString(), out var codeValue) && codeValue == 0) {
                    DebugLogger.LogInfoPortion(StringTable.ResponseCodeSuccess());
                    if (requestName.Equals(paymentEndpoint)) {
                        onSuccess?.Invoke(code.ToString());
                        AnalyticsReporter.TrackUserProperty(requestName, requestTime, code.ToString(), 1);
                        return;
                    }
                }
                // For payments, any other present code, such as 3 or a non-number, fails with the
                // default message. When the code key is absent, code is null, and a payment falls
                // through to the data check like any other request.
                if (requestName.Equals(paymentEndpoint) && code != null) {
                    DebugLogger.LogWarningReport(errorMessage);
                    onFailure?.Invoke();
                    AnalyticsReporter.TrackUserProperty(requestName, requestTime, code.ToString(), 1);
                    return;
                }
                // Success passes the data value's ToString text, so a nested object or array
                // arrives as JSON text. A null value and a missing key log different messages
                // before reaching the shared failure path below.
                if (data.TryGetValue(StringTable.ResponseDataKey(), out object payload)) {
                    if (payload != null) {
                        onSuccess?.Invoke(payload.ToString());
                        AnalyticsReporter.TrackUserProperty(requestName, requestTime, payload.ToString(), 1);
                        return;
                    }
                    errorMessage = StringTable.NullDataPrefix() + requestName;
                } else {
                    errorMessage = StringTable.MissingDataPrefix() + requestName;
                }
            } else {
                errorMessage = StringTable.InvalidResponsePrefix() + requestName;
            }
            DebugLogger.LogWarningReport(errorMessage);
            onFailure?.Invoke();
            AnalyticsReporter.TrackUserProperty(requestName, requestTime, errorMessage, 1);
        }

        /// <summary>
        /// Empty input reports false through the callback and leaves ActiveKey unchanged. Otherwise
        /// the URL becomes ActiveKey, which RequestApiConfig posts to. The callback is only stored
        /// in initCallback; this method does not call it on success.
        /// </summary>
        public static void SetApiUrl(string url, System.Action<bool, string> callback) {
            if (string.IsNullOrEmpty(url)) {
                callback?.Invoke(false, StringTable.GetString10());
                DebugLogger.LogErrorText(StringTable.EmptyApiUrlError());
                return;
            }
            ActiveKey = url;
            initCallback = callback;
        }
    }
}
