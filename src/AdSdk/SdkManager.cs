/*
 * Static helper that sends the SDK's remote requests and routes what comes back. Most public
 * methods wrap PostRequest, passing a request key, a result handler, a failure handler, a query
 * string and an optional body; several of them issue identical requests under different names.
 * ApplyConfigData collects experiment variables into configCache and then calls
 * ProcessConfigCache. Ad-source responses are raised through AdSourceLoaded, and per-channel
 * config items are routed by DispatchMessages to each network's manager. Readiness is shared
 * static state: WhenReady and MarkReady read isReady and the single onReady slot under syncLock,
 * and RestartSession or ResetSession2 clear isReady before asking again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityTimer;
using Newtonsoft.Json;
using Strings;
using AdSdk;

namespace AdSdk
{
    public partial class SdkManager
    {
        /// <summary>
        /// Returns the sessionId field as it is; nothing is computed or fetched.
        /// </summary>
        public static string GetAppVersion() => sessionId;

        /// <summary>
        /// Case-insensitive membership test of a channel name against currentConfig.Channels, with
        /// defaultChannel standing in for a null or empty name.
        /// </summary>
        public static bool IsChannelAvailable ( string channelName ) {
            // With no config, a null list or an empty list, no name can match, so the result is
            // false before any name handling.
            if ( currentConfig?.Channels == null || currentConfig . Channels . Count == 0 )
                return false ;
            // Both "" and null select defaultChannel; any other text, including whitespace, is
            // used as given.
            string targetChannel = string . IsNullOrEmpty ( channelName )
                ? defaultChannel
                : channelName ;
            string lowerTargetChannel = targetChannel . ToLowerInvariant ( ) ;
            // Both sides are lowered with the invariant culture, so the match ignores case.
            // Example: Channels ["Max", "TopOn"] with channelName "MAX" gives "max" on both sides
            // and returns true.
            bool result = currentConfig . Channels . Any ( channel => channel . ToLowerInvariant ( ) == lowerTargetChannel ) ;
            // The log records the caller's raw channelName next to the lowered target, plus the
            // whole config serialized to JSON on every call.
            DebugLogger . LogInfoPortion ( StringTable.ChannelCheckLogPrefix() + channelName + StringTable.ChannelCheckLogTarget() + lowerTargetChannel + StringTable.ChannelCheckLogSeparator() + string . Format ( StringTable.ChannelCheckResultFormat() , JsonConvert . SerializeObject ( currentConfig ) , result ) ) ;
            return result ;
        }

        /// <summary>
        /// Subscribes to InitCompleted2, which both RemoveCompletedHandler2 and
        /// RemoveFinishedHandler unsubscribe from. Adding the same delegate twice makes it run
        /// twice and needs two removals.
        /// </summary>
        public static void AddCompletedHandler(Action handler)
        {
            InitCompleted2 += handler;
        }

        public static void RemoveCompletedHandler2(Action handler)
        {
            InitCompleted2 -= handler;
        }

        public static void RemoveFinishedHandler(Action handler)
        {
            InitCompleted2 -= handler;
        }

         /// <summary>
         /// This method and the next two all remove from InitCompleted, not InitCompleted2.
         /// Removing a delegate that was never added leaves the event unchanged.
         /// </summary>
         public static void RemoveSetupHandler(Action handler)
        {
            InitCompleted -= handler;
        }

        public static void RemoveReadyHandler3(Action handler)
        {
            InitCompleted -= handler;
        }

        public static void RemoveInitHandler(Action handler)
        {
            InitCompleted -= handler;
        }

        /// <summary>
        /// All four Add...Config methods subscribe to the one AdConfigReceived event, which
        /// MarkReady raises with currentConfig. Registering one handler through two of them makes
        /// it run twice per MarkReady.
        /// </summary>
        public static void AddConfigLoadedHandler(Action<SdkOptions> handler)
        {
            AdConfigReceived += handler;
        }

        public static void AddConfigChangedHandler(Action<SdkOptions> handler)
        {
            AdConfigReceived += handler;
        }

        public static void AddConfigReadyHandler(Action<SdkOptions> handler)
        {
            AdConfigReceived += handler;
        }

        public static void AddConfigUpdatedHandler(Action<SdkOptions> handler)
        {
            AdConfigReceived += handler;
        }

        public static void RefreshInventoryCache()
        {
            // The `field ?? (field = ...)` form builds each delegate once and stores it in a
            // CallbackCache static field, so later calls reuse that delegate object.
            // RefreshInventoryCache, FetchInventory, RefreshInventory and RefreshStock share the
            // key and handlers and differ only in query string.
            PostRequest(FetchRequestName, CallbackCache.CachedStringHandlerC ?? ( CallbackCache.CachedStringHandlerC = CallbackCache.Instance.ApplyFloatSetting5 ), CallbackCache.CachedVoidHandlerD ?? ( CallbackCache.CachedVoidHandlerD = CallbackCache.Instance.LogLoadError ), StringTable.InventoryCacheQuery(), null);
        }

        public static void LoadSettings()
        {
            // LoadSettings and ReloadSettings send the same request under stringConfigKey, with
            // ParseAdSource and OnStartFailed as handlers.
            PostRequest(stringConfigKey, ParseAdSource, OnStartFailed, StringTable.SettingsQuery(), null);
        }

        public static void ReloadSettings()
        {
            PostRequest(stringConfigKey, ParseAdSource, OnStartFailed, StringTable.SettingsQuery(), null);
        }

        public static void RestartSession()
        {
            // Both flags are cleared before the request. A WhenReady call made while the reply is
            // pending is therefore stored in onReady instead of running at once. ResetSession2
            // differs only in its query string.
            isReady = false;
            autoInitStarted = false;
            PostRequest(configRequestKey, ParseChannelConfigText, HandleSessionFailure, StringTable.RestartSessionQuery(), null);
        }
        
        public static void ResetSession2()
        {
            isReady = false;
            autoInitStarted = false;
            PostRequest(configRequestKey, ParseChannelConfigText, HandleSessionFailure, StringTable.ResetSessionQuery(), null);
        }

        /// <summary>
        /// If the SDK is already marked ready, runs CompleteInit at once. Otherwise it parks
        /// CompleteInit in onReady for MarkReady to run later.
        /// </summary>
        public static void WhenReady(bool enabled)
        {
            lock (syncLock)
            {
                if (isReady)
                {
                    CompleteInit();
                    return;
                }
                // onReady is a single slot set by assignment, so repeated calls before readiness
                // leave one pending CompleteInit, not several.
                onReady = CompleteInit;
            }
        }

        public static void FetchProducts(Action<System.Collections.Generic.List<RevenueInfo>> callback)
        {
            // Each call builds its own BizConfigState. The bound ParseItems3 delegate therefore
            // delivers to this call's callback even when several product requests overlap. Only
            // the failure handler is shared through CallbackCache.
            var state = new BizConfigState();
            state.ItemsParsed = callback;
            PostRequest(ConfigListRequestType, state.ParseItems3, CallbackCache.CachedVoidHandlerC ?? (CallbackCache.CachedVoidHandlerC = CallbackCache.Instance.LogQueuedStatus3), StringTable.DefaultQuery(), null);
        }

        public static void RequestProducts(Action<System.Collections.Generic.List<RevenueInfo>> callback)
        {
            var state = new BizConfigState();
            state.ItemsParsed = callback;
            PostRequest(ConfigListRequestType, state.ParseItems3, CallbackCache.CachedVoidHandlerC ?? (CallbackCache.CachedVoidHandlerC = CallbackCache.Instance.LogQueuedStatus3), StringTable.DefaultQuery(), null);
        }

        public static void QueryProducts(Action<System.Collections.Generic.List<RevenueInfo>> callback)
        {
            var state = new BizConfigState();
            state.ItemsParsed = callback;
            PostRequest(ConfigListRequestType, state.ParseItems3, CallbackCache.CachedVoidHandlerC ?? (CallbackCache.CachedVoidHandlerC = CallbackCache.Instance.LogQueuedStatus3), StringTable.DefaultQuery(), null);
        }

        /// <summary>
        /// GetProductList, GetProducts and GetProductsAsync all forward to FetchProducts;
        /// RequestProducts and QueryProducts repeat its body.
        /// </summary>
        public static void GetProductList(Action<System.Collections.Generic.List<RevenueInfo>> callback) => FetchProducts (callback);

        public static void GetProducts(Action<System.Collections.Generic.List<RevenueInfo>> callback) => FetchProducts (callback);

        public static void ReservedHookA()
        {
        }

        public static void ReservedHookB()
        {
        }

        public static void LoadProductList(Action<System.Collections.Generic.List<RevenueInfo>> callback)
        {
            var state = new BizConfigState();
            state.ItemsParsed = callback;
            // Same as FetchProducts except for the ProductListQuery query string.
            PostRequest(ConfigListRequestType, state.ParseItems3, CallbackCache.CachedVoidHandlerC ?? (CallbackCache.CachedVoidHandlerC = CallbackCache.Instance.LogQueuedStatus3), StringTable.ProductListQuery(), null);
        }

        public static void GetProductsAsync(Action<System.Collections.Generic.List<RevenueInfo>> callback) => FetchProducts (callback);

        public static void FetchInventory()
        {
            PostRequest(FetchRequestName, CallbackCache.CachedStringHandlerC ?? ( CallbackCache.CachedStringHandlerC = CallbackCache.Instance.ApplyFloatSetting5 ), CallbackCache.CachedVoidHandlerD ?? ( CallbackCache.CachedVoidHandlerD = CallbackCache.Instance.LogLoadError ), StringTable.DefaultQuery(), null);
        }

        public static void RefreshInventory()
        {
            PostRequest(FetchRequestName, CallbackCache.CachedStringHandlerC ?? ( CallbackCache.CachedStringHandlerC = CallbackCache.Instance.ApplyFloatSetting5 ), CallbackCache.CachedVoidHandlerD ?? (CallbackCache.CachedVoidHandlerD = CallbackCache.Instance.LogLoadError ), StringTable.DefaultQuery(), null);
        }

        public static void RefreshStock()
        {
            PostRequest(FetchRequestName, CallbackCache.CachedStringHandlerC ?? ( CallbackCache.CachedStringHandlerC = CallbackCache.Instance.ApplyFloatSetting5 ), CallbackCache.CachedVoidHandlerD ?? ( CallbackCache.CachedVoidHandlerD = CallbackCache.Instance.LogLoadError ), StringTable.StockQuery(), null);
        }

        private static void FetchRewards()
        {
            // The rewards request uses settingsKey as its key, with the cached ApplyStringResult
            // and LogHint delegates as handlers.
            PostRequest(settingsKey, CallbackCache.CachedStringHandlerB ?? (CallbackCache.CachedStringHandlerB = CallbackCache.Instance.ApplyStringResult ), CallbackCache.CachedVoidHandlerB ?? ( CallbackCache.CachedVoidHandlerB = CallbackCache.Instance.LogHint ), StringTable.RewardsQuery(), null);

        }

        /// <summary>
        /// Cancels any running retry timer and then reports device info.
        /// </summary>
        private static void StopRetryTimer()
        {
            DebugLogger.LogInfoPortion(StringTable.TimerStopMessage());
            if (retryTimer != null)
            {
                Timer.Cancel(retryTimer);
                // Clearing the field makes a second call skip Timer.Cancel instead of cancelling a
                // finished handle again.
                retryTimer = null;
            }
            // Runs whether or not a timer existed, so each call reports device info once.
            ReportDeviceInfo();
        }

        /// <summary>
        /// Marks the SDK ready and runs the waiting work in a fixed order, all inside syncLock: set
        /// isReady, sanitize the channel list, raise AdConfigReceived, drain onReady, then decide
        /// whether more is needed. Because lock is reentrant on one thread, a handler that calls
        /// WhenReady sees isReady true and runs CompleteInit at once.
        /// </summary>
        private static void MarkReady()
        {
            lock (syncLock)
            {
                // 标记为已初始化完成
                isReady = true;

                // Runs before the event, so any change SanitizeStrings makes to the list is what
                // subscribers see. With no config, it receives null.
                SanitizeStrings(currentConfig ? .Channels );

                // 执行所有回调
                AdConfigReceived?.Invoke(currentConfig);

                // 执行pendingCallback
                if (onReady != null)
                {
                    DebugLogger.LogInfoPortion(StringTable.PendingCallbackMessage());
                    onReady();
                    // onReady is cleared after running, so the parked callback fires once per
                    // WhenReady registration.
                    onReady = null;
                }

                // A non-empty Channels list ends the decision with nothing further. Example:
                // Channels ["max"] skips the switch; Channels empty with MustAfCallback 0 calls
                // CompleteInit; Channels empty with MustAfCallback 1 does nothing.
                bool shouldFetchConfig = true;
                if ( currentConfig ? .Channels != null && currentConfig . Channels . Count > 0 )
                {
                    shouldFetchConfig = false ;
                }
                else
                {
                    // With no config, this is null. Null and any value other than 0 or 1 match no
                    // case and leave shouldFetchConfig true.
                    int ? mustAFCallback = currentConfig?.MustAfCallback;
                    switch ( mustAFCallback )
                    {
                        case 0:
                            DebugLogger.LogInfoPortion(StringTable.NoCallbackRequiredMessage());
                            CompleteInit();
                            break ;
                        case 1:
                            shouldFetchConfig = false ;
                            break ;
                    }
                }

                if (shouldFetchConfig)
                {
                    DoNothing();
                }
            }
        }

        /// <summary>
        /// Keeps the raw text in ConfigText and parses it into experiments. It then scans every
        /// variable of every experiment for six known keys and caches each match under its key.
        /// Finally it calls ProcessConfigCache.
        /// </summary>
        private static void ApplyConfigData(string configText)
        {
            DebugLogger.LogInfoPortion(StringTable.ConfigDataLogPrefix() + configText);

            ConfigText = configText;

            List<ABConfigData> experiments = ConfigParser.ParseConfigList(configText);

            foreach (ABConfigData expData in experiments)
            {
                // Group ids are assigned before the variables are read, so each variable carries
                // its group when its value is taken.
                expData.AssignGroupIdsToVariables();
                foreach (VariableData variable in expData.variableDatas)
                {
                    // These checks are separate ifs, not else-ifs: a variable is tested against
                    // all six keys. With TryAdd, an entry already cached under a key is left in
                    // place and the later value is not stored.
                    if (variable.Key.Equals(DictionaryListKey))
                    {
                        var customEvent =  variable . GetValue ( ) ;
                        DebugLogger.LogInfoPortion(StringTable.DictionaryListLogPrefix() + DictionaryListKey + StringTable.DictionaryListLogSeparator() + JsonConvert.SerializeObject(customEvent));
                        if (customEvent.Count > 0)
                        {
                            // The single dictionary is wrapped in a one-element list, so this
                            // entry has the same List<Dictionary<string, object>> shape as the
                            // listKey entry. An empty dictionary is not cached.
                            configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>> { customEvent });
                        }
                    }

                    if (variable.Key.Equals(listKey))
                    {
                        var channels =  variable . GetValues ( ) ;
                        foreach ( var item in channels )
                        {
                            DebugLogger.LogInfoPortion(StringTable.ListLogPrefix() + listKey + StringTable.ListLogSeparator() + JsonConvert.SerializeObject(item));
                        }
                        if (channels.Count > 0)
                        {
                            // The cached values differ by key: lists here and for
                            // DictionaryListKey, a raw JSON string for stringConfigKey, ActiveKey
                            // and settingsKey, and a parsed dictionary for DictJsonVariableKey.
                            // Readers must cast to match.
                            configCache.TryAdd(variable.Key, channels);
                        }
                    }

                    if (variable.Key.Equals(stringConfigKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.StringConfigLogPrefix() + stringConfigKey + StringTable.StringConfigLogSeparator() + variable.Json);
                        if ( ! string . IsNullOrEmpty ( variable . Json ) )
                        {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }

                    if (variable.Key.Equals(DictJsonVariableKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.DictJsonLogPrefix() + DictJsonVariableKey + StringTable.DictJsonLogSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            // Malformed JSON throws out of ApplyConfigData here, so
                            // ProcessConfigCache is not reached for that call.
                            var bidConfigInfo = JsonConvert.DeserializeObject<Dictionary<string, object>>(variable.Json);
                            configCache.TryAdd(variable.Key, bidConfigInfo);
                        }
                    }

                    // ActiveKey is the key stored by BeginInit, so the variable named by the
                    // caller's init key is cached only if BeginInit ran before this parse.
                    if (variable.Key.Equals(ActiveKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.ActiveKeyLogPrefix() + ActiveKey + StringTable.ActiveKeyLogSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }

                    if (variable.Key.Equals(settingsKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.SettingsLogPrefix() + settingsKey + StringTable.SettingsLogSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                }
            }

            // ProcessConfigCache runs even when nothing was cached.
            DebugLogger.LogInfoPortion(string.Format(StringTable.CacheCountFormat(), configCache.Count));
            // 通知数据更新完成
            ProcessConfigCache();
        }

        /// <summary>
        /// Looks up a cache entry and routes to exactly one outcome. A missing key calls onMissing.
        /// A present key calls onFound, and if onFound throws, the message is logged and onMissing
        /// runs as the fallback.
        /// </summary>
        private static void TryInvokeCachedValue2(string key , Action<object> onFound, Action onMissing)
        {
            if (!configCache.TryGetValue(key, out object config))
            {
                onMissing?.Invoke();
                return;
            }

            try
            {
                onFound? . Invoke ( config );
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(StringTable.CachedValueErrorPrefix() + key + StringTable.CachedValueErrorSeparator() + ex.Message);
                // Any work onFound did before throwing is not undone, so the fallback runs after a
                // partial onFound.
                onMissing?.Invoke();
            }
        }

        /// <summary>
        /// Identical to TryInvokeCachedValue2 apart from the log text.
        /// </summary>
        private static void TryInvokeCachedValueAlt(string key, Action<object> onFound, Action onMissing)
        {
            if (!configCache.TryGetValue(key, out object config))
            {
                onMissing?.Invoke();
                return;
            }

            try
            {
                onFound?.Invoke(config);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(StringTable.CachedValueAltErrorPrefix() + key + StringTable.CachedValueAltErrorSeparator() + ex.Message);
                onMissing?.Invoke();
            }
        }

        /// <summary>
        /// Parses an ad-source response and raises AdSourceLoaded with it. Null or empty text only
        /// logs a warning. A null parse result raises nothing.
        /// </summary>
        private static void ParseAndDispatchAdSource(string responseText)
        {
            if (string.IsNullOrEmpty(responseText))
            {
                DebugLogger.LogWarningReport(StringTable.EmptyAdSourceWarning());
                return;
            }

            try
            {
                AdSourceData adSourceData = AdSourceLoader.LoadAdSource(responseText);
                if (adSourceData != null)
                {
                    // The invoke sits inside the try, so a throwing subscriber is logged as a
                    // parse error. Subscribers after it in the list do not run.
                    AdSourceLoaded?.Invoke(adSourceData);
                }

            }
            catch (Exception ex)
            {
                DebugLogger.LogWarningReport(StringTable.AdSourceParseErrorPrefix() + ex.Message);
            }
        }

        /// <summary>
        /// Same steps as ParseAndDispatchAdSource; only the warning texts differ.
        /// </summary>
        private static void ParseAndDispatchAdSourceText(string responseText)
        {
            if (string.IsNullOrEmpty(responseText))
            {
                DebugLogger.LogWarningReport(StringTable.EmptyAdSourceTextWarning());
                return;
            }

            try
            {
                AdSourceData adSourceData = AdSourceLoader.LoadAdSource(responseText);
                if (adSourceData != null)
                {
                    AdSourceLoaded?.Invoke(adSourceData);
                }
            }
            catch (Exception ex)
            {
                DebugLogger.LogWarningReport(StringTable.AdSourceTextParseErrorPrefix() + ex.Message);
            }
        }

        /// <summary>
        /// Routes each config item to the manager of the ad network named in its channel field.
        /// </summary>
        private static void DispatchMessages(List<Dictionary<string, object>> items)
        {
            foreach (var item in items)
            {
                // The channel is found through a normalized alias lookup. Items without it are
                // skipped silently.
                if (KeyMatchExtensions.TryGetValueByNormalizedAlias(item, StringTable.ChannelKey(), out object channel))
                {
                    // Each comparison ignores case and none of them excludes the others. Example:
                    // an item whose channel equals ApiConstants.Max in any casing goes only to
                    // AdsInitializer.ApplyRemoteConfigE, and an unknown channel goes nowhere.
                    if (channel.ToString().Equals(ApiConstants.AdMob ,StringComparison.OrdinalIgnoreCase)) {
                        AdMobManager.ApplyRemoteConfigF(item);
                    }
                    if (channel.ToString().Equals(ApiConstants.Bigo, StringComparison.OrdinalIgnoreCase))
                    {
                        BigoAdsManager.ApplyConfigC(item);
                    }
                    if (channel.ToString().Equals(ApiConstants.Kwai, StringComparison.OrdinalIgnoreCase))
                    {
                        NetworkState.ParseRemoteConfig(item);
                    }

                    if (channel.ToString().Equals(ApiConstants.InHouse, StringComparison.OrdinalIgnoreCase))
                    {
                        SdkBootstrap.ApplyRemoteOverrides(item);
                    }

                    if (channel.ToString().Equals(ApiConstants.Vosaco, StringComparison.OrdinalIgnoreCase))
                    {
                        AdController2.ApplyRemoteConfig(item);
                    }

                    if (channel.ToString().Equals(ApiConstants.Max, StringComparison.OrdinalIgnoreCase))
                    {
                        AdsInitializer.ApplyRemoteConfigE(item);
                    }

                    if (channel.ToString().Equals(ApiConstants.TopOn, StringComparison.OrdinalIgnoreCase))
                    {
                        TopOnAdBridge.ApplyFallbackSettings(item);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a payment body from the stored id, the fallback text and the caller's fields,
        /// logs a masked copy and posts it. A PaymentRequest object carries the callback to the
        /// result handlers.
        /// </summary>
        public static void SubmitPayment2(string phoneNumber, PaymentTypeCode paymentType, string verificationCode, string price, string orderId, string skuId, System.Action<bool> callback)
        {
            var request = new PaymentRequest();
            // The two PaymentRequest methods passed to PostRequest below are the handlers that
            // reach this callback.
            request.flagHandler = callback;
            // paymentType.ToString() sends the enum member's name, not its numeric value.
            var body = new Dictionary<string, object>
            {
                [StringTable.StoredIdKey()] = MobileData.InitializeStoredId(),
                [StringTable.FallbackTextKey()] = MobileData.FallbackTextB,
                [StringTable.PhoneNumberKey()] = phoneNumber,
                [StringTable.PaymentTypeKey()] = paymentType.ToString(),
                [StringTable.VerificationCodeKey()] = verificationCode,
                [StringTable.PriceKey()] = price,
                [StringTable.OrderIdKey()] = orderId,
                [StringTable.SkuIdKey()] = skuId
            };
            // The logged copy is built with the dictionary copy constructor, so masking the code
            // there leaves the real code in the posted body.
            var logBody = new Dictionary<string, object>(body) { [StringTable.VerificationCodeKey()] = "***" };
            DebugLogger.LogInfoPortion(StringTable.PaymentLogPrefix() + JsonConvert.SerializeObject(logBody));
            // paymentEndpoint is passed both as the request key and in the query-string position.
            PostRequest(paymentEndpoint, request.SetFlagEnabled8, request.SetFlagDisabled5, paymentEndpoint, body);
        }

        private static void LoadConfigList2(System.Action callback)
        {
            // pendingCallbacks holds one action, so a second call before the first reply replaces
            // the earlier callback.
            pendingCallbacks = callback;
            PostRequest(listKey, ApplyServerConfig, FlushPendingCallbacks2, StringTable.DefaultQuery(), null);
        }
        public static void OnReady(System.Action callback) => LoadConfigList2 (callback);

        /// <summary>
        /// Runs the stored callback once and clears the slot; InvokeDeferredAction does the same.
        /// </summary>
        private static void InvokeQueuedAction()
        {   
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }

        private static void InvokeDeferredAction()
        {
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }
        
        /// <summary>
        /// Both this method and ReportCompletion log, then process whatever configCache holds, so
        /// failure and success continue the same way.
        /// </summary>
        private static void ReportError ()
        {
            DebugLogger.LogInfoPortion(StringTable.ErrorReportMessage());
            ProcessConfigCache();
        }

        private static void ReportCompletion()
        {
            DebugLogger.LogInfoPortion(StringTable.CompletionMessage());
            ProcessConfigCache();
        }

        /// <summary>
        /// Reads the debug flag from a JSON object and sets both isDebug and isPrintLog from it. If
        /// the flag is missing, both settings are left unchanged.
        /// </summary>
        private static void ApplyDebugSettings2(string settingsText)
        {
            var settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(settingsText);
            if (settings != null && settings.TryGetValue(StringTable.DebugFlagKey(), out object isDebug))
            {
                // Ordinal, case-sensitive text match. Any other value, including one that differs
                // only in case, turns both settings off.
                var isDebugBool = isDebug.ToString().Equals(StringTable.GetString197());
                SDKConfig.Instance.isDebug = isDebugBool;
                SDKConfig.Instance.isPrintLog = isDebugBool;
            }
        }

        /// <summary>
        /// Same body as ApplyDebugSettings2.
        /// </summary>
        private static void ApplyLogSettings(string settingsText)
        {
            var settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(settingsText);
            if (settings != null && settings.TryGetValue(StringTable.DebugFlagKey(), out object isDebug))
            {
                var isDebugBool = isDebug.ToString().Equals(StringTable.GetString197());
                SDKConfig.Instance.isDebug = isDebugBool;
                SDKConfig.Instance.isPrintLog = isDebugBool;
            }
        }

        /// <summary>
        /// This method and the next two all remove from AdSourceLoaded. AddAdSourceHandler2 is the
        /// matching subscribe.
        /// </summary>
        public static void RemoveAdSourceListener3(System.Action<AdSourceData> handler)
        {
            AdSourceLoaded -= handler;
        }

        /// <summary>
        /// 移除对广告数据返回监听的Action
        /// </summary>
        /// <param name="handler">要进行移除的Action</param>
        public static void RemoveAdSourceCallback(Action<AdSourceData> handler)
        {
            AdSourceLoaded -= handler;
        }
        
        public static void RemoveAdSourceHandler(Action<AdSourceData> handler)
        {
            AdSourceLoaded -= handler;
        }

        public static void AddAdSourceHandler2(System.Action<AdSourceData> handler)
        {
            AdSourceLoaded += handler;
        }

        /// <summary>
        /// AddDataListener2 and AddDataHandler both subscribe to DataReceived, so using both with
        /// one handler registers it twice.
        /// </summary>
        public static void AddDataListener2(System.Action<System.Collections.Generic.Dictionary<string, object>> handler)
        {
            DataReceived += handler;
        }

        public static void AddDataHandler(Action<System.Collections.Generic.Dictionary<string, object>> handler)
        {
            DataReceived += handler;
        }

        /// <summary>
        /// Records the init key and callback for later use; it sends no request itself.
        /// </summary>
        public static void BeginInit(string key, Action<bool, string> callback)
        {
            if (string.IsNullOrEmpty(key))
            {
                // On a null or empty key, the callback hears failure before the error is logged.
                // ActiveKey and initCallback keep their earlier values.
                callback?.Invoke(false, StringTable.EmptyKeyError());
                DebugLogger.LogErrorText(StringTable.EmptyKeyLog());
                return;
            }

            // ApplyConfigData compares variable keys to ActiveKey, so this value decides which
            // variable is cached on the next parse.
            ActiveKey = key;
            initCallback = callback;
        }
    }

}
