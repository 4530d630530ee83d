/*
 * Fetches remote configuration and posts records through PostRequest, turns the replies into
 * cached values and per-source settings, and runs one-shot callbacks once results are in. Handlers
 * on the static InitCompleted delegate are added and removed with lock-free compare-and-swap
 * loops, so no lock is needed. Config text is parsed into ABConfigData entries and walked variable
 * by variable; values under a fixed set of keys go into configCache before ProcessConfigCache
 * runs. ReportLog encrypts a JSON body with the app secret and sends it with an encrypted
 * credential token. HandleServerResponse maps a raw reply to the success or failure callback and
 * an analytics event.
 */
namespace AdSdk
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using Strings;
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Threading;
    using UnityEngine;

    public partial class SdkManager
    {
        /// <summary>
        /// Passes the handler straight to LoadConfigList2; InitCompleted is not touched here.
        /// </summary>
        public static void SubscribeInit(System.Action handler)
        {
            LoadConfigList2(handler);
        }

        /// <summary>
        /// Removes the handler without a lock. It reads InitCompleted, builds a new delegate
        /// without the handler, and stores it only if the field still holds what was read. If
        /// another thread changed it in between, CompareExchange returns the newer value and the
        /// loop retries with that. Delegate.Remove drops the last matching entry in the invocation
        /// list. An absent handler leaves the delegate unchanged, and removing the only entry
        /// yields null.
        /// </summary>
        public static void RemoveReadyHandler(System.Action handler)
        {
            System.Action current = InitCompleted;
            System.Action original;
            do
            {
                original = current;
                System.Action value = (System.Action)Delegate.Remove(original, handler);
                current = Interlocked.CompareExchange<System.Action>(ref InitCompleted, value, original);
            }
            while (current != original);
        }

        /// <summary>
        /// Runs the same loop on the same InitCompleted field as RemoveReadyHandler, so it removes
        /// handlers added through either add method.
        /// </summary>
        public static void RemoveLoadedHandler(System.Action handler)
        {
            System.Action current = InitCompleted;
            System.Action original;
            do
            {
                original = current;
                System.Action value = (System.Action)Delegate.Remove(original, handler);
                current = Interlocked.CompareExchange<System.Action>(ref InitCompleted, value, original);
            }
            while (current != original);
        }

        /// <summary>
        /// Uses the same compare-and-swap loop with Delegate.Combine. Adding one handler twice puts
        /// it in the list twice, so it runs twice and needs two removals.
        /// </summary>
        public static void AddReadyHandler2(System.Action handler)
        {
            System.Action current = InitCompleted;
            System.Action original;
            do
            {
                original = current;
                System.Action value = (System.Action)Delegate.Combine(original, handler);
                current = Interlocked.CompareExchange<System.Action>(ref InitCompleted, value, original);
            }
            while (current != original);
        }

        /// <summary>
        /// Appends to InitCompleted with the same retrying compare-and-swap as AddReadyHandler2.
        /// </summary>
        public static void AddLoadedHandler(System.Action handler)
        {
            System.Action current = InitCompleted;
            System.Action original;
            do
            {
                original = current;
                System.Action value = (System.Action)Delegate.Combine(original, handler);
                current = Interlocked.CompareExchange<System.Action>(ref InitCompleted, value, original);
            }
            while (current != original);
        }

        public static void LoadConfigList(Action<List<RevenueInfo>> onLoaded)
        {
            // Each call gets its own state object holding onLoaded, so overlapping requests keep
            // their own callbacks. Its ParseItems3 method is the success handler, and the request
            // carries no payload.
            BizConfigState state = new BizConfigState();
            state.ItemsParsed = onLoaded;
            PostRequest(ConfigListRequestType, state.ParseItems3, CallbackCache.Instance.LogQueuedStatus3, StringTable.ConfigListRequestName(), null);
        }

        /// <summary>
        /// Only logs and reruns ProcessConfigCache; nothing here removes entries from configCache.
        /// </summary>
        private static void ClearCache()
        {
            DebugLogger.LogInfoPortion(StringTable.ClearCacheMessage());
            ProcessConfigCache();
        }

        public static void GetDictionaryConfig(Action<Dictionary<string, object>> onLoaded)
        {
            FetchVariables2(onLoaded);
        }

        private static void ParseConfigResponse(string response)
        {
            // Deserializing the literal JSON null gives a null dictionary, which takes the
            // list-missing branch below.
            Dictionary<string, object> dictionary = JsonConvert.DeserializeObject<Dictionary<string, object>>(response);
            if ((dictionary != null) && dictionary.TryGetValue(StringTable.ListField(), out object listValue))
            {
                DebugLogger.LogInfoPortion(string.Format(StringTable.ListFoundFormat(), listValue));
                // Newtonsoft stores a nested JSON array inside a Dictionary<string, object> as a
                // JArray, so it is converted here to typed dictionaries before dispatch.
                List<Dictionary<string, object>> list = ((JArray) listValue).ToObject<List<Dictionary<string, object>>>();
                if (list != null)
                {
                    // Everything after dispatch sits inside the try. If DispatchConfigItems
                    // throws, the pending callbacks stay queued and the response is not written
                    // under cacheKey, so a copy that failed to dispatch never replaces the stored
                    // one.
                    try
                    {
                        DispatchConfigItems(list);
                        if (pendingCallbacks != null)
                        {
                            pendingCallbacks();
                        }
                        // Cleared after running so each queued callback fires at most once.
                        pendingCallbacks = null;
                        PlayerPrefs.SetString(cacheKey, response);
                    }
                    catch (Exception exception)
                    {
                        DebugLogger.LogErrorText(string.Format(StringTable.DispatchErrorFormat(), exception));
                    }
                }
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.ListMissingMessage());
            }
            // The first response to get here sets cacheRestored and flushes, whether or not it had
            // a list. Later responses skip this block.
            if (!cacheRestored)
            {
                cacheRestored = true;
                FlushPendingCallbacks2();
            }
        }

        private static void ReportLog(string requestId, Action<string> onSuccess, Action onFailure, string requestType = "bizconfig", Dictionary<string, object> data = null)
        {
            // The state object carries the id, the callbacks, the key bytes and the start time to
            // its response handlers OnSignedResponse and OnSignedError.
            SignedRequestState state = new SignedRequestState();
            state.requestId = requestId;
            state.onSuccess = onSuccess;
            state.failureCallback = onFailure;
            DebugLogger.LogInfoPortion(StringTable.ReportStartPrefix() + state.requestId + StringTable.ReportStartSuffix());
            // Each credential is read from SDKConfig and trimmed only while its static field is
            // empty, so a value found once is reused by later calls.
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
            // When any credential is still empty, the failure callback runs at once and no request
            // is sent.
            if (string.IsNullOrEmpty(logReportUrl) || string.IsNullOrEmpty(appKey) || string.IsNullOrEmpty(appSecret))
            {
                DebugLogger.LogInfoPortion(StringTable.MissingCredentialsMessage());
                state.failureCallback?.Invoke();
                return;
            }
            // The URL must begin with the prefix from StringTable; otherwise the call fails at
            // once, like missing credentials.
            if (!logReportUrl.StartsWith(StringTable.SecureSchemePrefix()))
            {
                DebugLogger.LogErrorText(StringTable.InsecureUrlMessage());
                state.failureCallback?.Invoke();
                return;
            }
            Dictionary<string, object> requestParams = new Dictionary<string, object>
            {
                { StringTable.RequestIdField(), state.requestId }
            };
            // The body holds the request type plus a params object with the request id. The data
            // entry is added for every type except PlainRequestType, and a null data argument is
            // then serialized as a JSON null.
            Dictionary<string, object> body = new Dictionary<string, object>
            {
                { StringTable.RequestTypeField(), requestType },
                { StringTable.RequestParamsField(), requestParams }
            };
            if (!requestType.Equals(StringTable.PlainRequestType()))
            {
                body[StringTable.RequestDataField()] = data;
            }
            string json = JsonConvert.SerializeObject(body);
            // The body is encrypted with the UTF-8 bytes of appSecret. The resulting string is
            // sent as UTF-8 bytes.
            state.keyBytes = Encoding.UTF8.GetBytes(appSecret);
            string encryptedBody = GcmCipherHelper.EncryptGcmTag128(state.keyBytes, Encoding.UTF8.GetBytes(json));
            DebugLogger.LogInfoPortion(StringTable.EncryptedBodyPrefix() + encryptedBody);
            byte[] payload = Encoding.UTF8.GetBytes(encryptedBody);
            byte[] signingKeyBytes = Encoding.UTF8.GetBytes(signingKey);
            // The token is appKey and appSecret joined by the separator and encrypted with
            // signingKey. The header value is the scheme prefix followed by that token.
            string credentials = appKey + StringTable.CredentialSeparator() + appSecret;
            string token = GcmCipherHelper.EncryptGcmTag128(signingKeyBytes, Encoding.UTF8.GetBytes(credentials));
            Dictionary<string, string> headers = new Dictionary<string, string>
            {
                { StringTable.AuthorizationHeader(), StringTable.AuthorizationScheme() + token }
            };
            // The start time is stored on the state before the request is sent.
            state.requestStartTime = Time.realtimeSinceStartup;
            HttpRequestTool.Instance.SendRequestCore(logReportUrl, HttpRequestTool.HttpMethod.Post, payload, state.OnSignedResponse, state.OnSignedError, 2580f, headers);
        }

        public static void GetAllConfigs(Action<List<RevenueInfo>> onLoaded)
        {
            // Forwards to FetchProducts, like FetchConfigList.
            FetchProducts(onLoaded);
        }

        private static void ApplyConfigJson3(string json)
        {
            DebugLogger.LogInfoPortion(StringTable.ConfigJsonPrefix() + json);
            // The raw text is kept in ConfigText before parsing, so it is set even when no
            // variable matches.
            ConfigText = json;
            foreach (ABConfigData config in ConfigParser.ParseConfigList(json))
            {
                // Group ids are assigned before variableDatas is read, so each variable carries
                // its group id.
                config.AssignGroupIdsToVariables();
                // Each variable is checked against six keys with independent ifs. TryAdd keeps the
                // first value stored for a key, so a later config, or a later call, with the same
                // key does not replace an entry already cached.
                foreach (VariableData variable in config.variableDatas)
                {
                    if (variable.Key.Equals(DictionaryListKey))
                    {
                        // The single dictionary is wrapped in a one-element list, giving it the
                        // same shape as the listKey value. An empty dictionary is not cached.
                        Dictionary<string, object> value = variable.GetValue();
                        DebugLogger.LogInfoPortion(StringTable.DictionaryVariablePrefix() + DictionaryListKey + StringTable.DictionaryVariableSeparator() + JsonConvert.SerializeObject(value));
                        if (value.Count > 0)
                        {
                            configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>> { value });
                        }
                    }
                    if (variable.Key.Equals(listKey))
                    {
                        // Every entry is logged, but only a non-empty list is cached.
                        List<Dictionary<string, object>> values = variable.GetValues();
                        foreach (Dictionary<string, object> entry in values)
                        {
                            DebugLogger.LogInfoPortion(StringTable.ListVariablePrefix() + listKey + StringTable.ListVariableSeparator() + JsonConvert.SerializeObject(entry));
                        }
                        if (values.Count > 0)
                        {
                            configCache.TryAdd(variable.Key, values);
                        }
                    }
                    if (variable.Key.Equals(stringConfigKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.StringVariablePrefix() + stringConfigKey + StringTable.StringVariableSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                    // Unlike the other string keys, this value is parsed into a dictionary before
                    // caching.
                    if (variable.Key.Equals(DictJsonVariableKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.DictJsonVariablePrefix() + DictJsonVariableKey + StringTable.DictJsonVariableSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            Dictionary<string, object> parsed = JsonConvert.DeserializeObject<Dictionary<string, object>>(variable.Json);
                            configCache.TryAdd(variable.Key, parsed);
                        }
                    }
                    if (variable.Key.Equals(ActiveKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.ActiveVariablePrefix() + ActiveKey + StringTable.ActiveVariableSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                    if (variable.Key.Equals(settingsKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.SettingsVariablePrefix() + settingsKey + StringTable.SettingsVariableSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                }
            }
            DebugLogger.LogInfoPortion(string.Format(StringTable.CachedCountFormat(), configCache.Count));
            // ProcessConfigCache runs after every variable is in the cache.
            ProcessConfigCache();
        }

        public static void FetchConfigList(Action<List<RevenueInfo>> onLoaded)
        {
            // Forwards to FetchProducts, like GetAllConfigs.
            FetchProducts(onLoaded);
        }

        /// <summary>
        /// Walks the parsed configs in the same way as ApplyConfigJson3 and differs only in the log
        /// strings. A change to key handling has to be made in both.
        /// </summary>
        private static void ApplyConfigContent(string content)
        {
            DebugLogger.LogInfoPortion(StringTable.ConfigContentPrefix() + content);
            ConfigText = content;
            foreach (ABConfigData config in ConfigParser.ParseConfigList(content))
            {
                config.AssignGroupIdsToVariables();
                foreach (VariableData variable in config.variableDatas)
                {
                    if (variable.Key.Equals(DictionaryListKey))
                    {
                        Dictionary<string, object> value = variable.GetValue();
                        DebugLogger.LogInfoPortion(StringTable.VariablePrefix() + DictionaryListKey + StringTable.VariableValueSeparator() + JsonConvert.SerializeObject(value));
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
                            DebugLogger.LogInfoPortion(StringTable.VariablePrefix() + listKey + StringTable.VariableValueSeparator() + JsonConvert.SerializeObject(entry));
                        }
                        if (values.Count > 0)
                        {
                            configCache.TryAdd(variable.Key, values);
                        }
                    }
                    if (variable.Key.Equals(stringConfigKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.VariablePrefix() + stringConfigKey + StringTable.VariableJsonSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                    if (variable.Key.Equals(DictJsonVariableKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.VariablePrefix() + DictJsonVariableKey + StringTable.VariableJsonSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            Dictionary<string, object> parsed = JsonConvert.DeserializeObject<Dictionary<string, object>>(variable.Json);
                            configCache.TryAdd(variable.Key, parsed);
                        }
                    }
                    if (variable.Key.Equals(ActiveKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.VariablePrefix() + ActiveKey + StringTable.VariableJsonSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                    if (variable.Key.Equals(settingsKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.VariablePrefix() + settingsKey + StringTable.VariableJsonSeparator() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                }
            }
            DebugLogger.LogInfoPortion(string.Format(StringTable.ContentCachedCountFormat(), configCache.Count));
            ProcessConfigCache();
        }

        public static void SubmitPaymentRecord2(string transactionId, PaymentTypeCode paymentType, string productId, string price, string currency, string extraInfo, Action<bool> onCompleted)
        {
            // The request object carries onCompleted; SetFlagEnabled8 is the success handler and
            // SetFlagDisabled5 the failure handler.
            PaymentRequest request = new PaymentRequest();
            request.flagHandler = onCompleted;
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                { StringTable.DeviceIdField(), MobileData.InitializeStoredId() },
                { StringTable.CountryField(), MobileData.FallbackTextB },
                { StringTable.TransactionIdField(), transactionId },
                { StringTable.PaymentTypeField(), paymentType.ToString() },
                { StringTable.ProductIdField(), productId },
                { StringTable.PriceField(), price },
                { StringTable.CurrencyField(), currency },
                { StringTable.ExtraInfoField(), extraInfo }
            };
            DebugLogger.LogInfoPortion(StringTable.PaymentPayloadPrefix() + JsonConvert.SerializeObject(payload));
            // paymentEndpoint is both the request type and the request name. HandleServerResponse
            // takes its code-zero success path only for that name.
            PostRequest(paymentEndpoint, request.SetFlagEnabled8, request.SetFlagDisabled5, paymentEndpoint, payload);
        }

        public static void PullDefaultConfig()
        {
            // Sends the same request with the same handlers as RefreshConfig2.
            PostRequest(FetchRequestName, CallbackCache.Instance.ApplyFloatSetting5, CallbackCache.Instance.LogLoadError, StringTable.FetchRequestType(), null);
        }

        private static void TryResolveReady()
        {
            // The whole ready sequence runs under syncLock, so isReady, the event and onReady are
            // handled by one thread at a time.
            lock (syncLock)
            {
                isReady = true;
                SanitizeStrings(currentConfig?.Channels);
                // Subscribers get currentConfig even when it is null.
                AdConfigReceived?.Invoke(currentConfig);
                if (onReady != null)
                {
                    DebugLogger.LogInfoPortion(StringTable.ReadyCallbackMessage());
                    onReady();
                    // Cleared after the call so the ready callback fires at most once.
                    onReady = null;
                }
                bool runPending = true;
                // Channels decide first. With a non-empty channel list nothing more runs. Without
                // channels: MustAfCallback 0 calls CompleteInit and keeps runPending true; 1 sets
                // it false; null or any other value keeps it true, because null compares unequal
                // to both 0 and 1.
                bool hasChannels = currentConfig?.Channels != null && currentConfig.Channels.Count > 0;
                int? mustAfCallback = currentConfig?.MustAfCallback;
                if (hasChannels)
                {
                    runPending = false;
                }
                else if (mustAfCallback == 0)
                {
                    DebugLogger.LogInfoPortion(StringTable.CompleteInitMessage());
                    CompleteInit();
                }
                else
                {
                    runPending = mustAfCallback != 1;
                }
                if (runPending)
                {
                    DoNothing();
                }
            }
        }

        private static void HandleServerResponse(string response, Action<string> onSuccess, Action onFailure, string requestName, float startTime)
        {
            // The default message is replaced on each failure path that sets its own text.
            string message = StringTable.GetString10();
            // A null or empty reply fails at once, with the empty-response reason in analytics.
            if (string.IsNullOrEmpty(response))
            {
                DebugLogger.LogInfoPortion(StringTable.EmptyResponsePrefix() + requestName);
                onFailure?.Invoke();
                AnalyticsReporter.TrackUserProperty(requestName, startTime, StringTable.EmptyResponseReason(), 1);
                return;
            }
            Dictionary<string, object> result = JsonConvert.DeserializeObject<Dictionary<string, object>>(response);
            if (result != null)
            {
                // A code that parses to 0 returns early only for the payment request, passing the
                // code string to onSuccess. For other names, or any other code, control goes on to
                // the data check, so for them the code does not decide success.
                if (result.TryGetValue(StringTable.CodeField(), out object code) && int.TryParse(code.ToString(), out int codeValue) && codeValue == 0)
                {
                    DebugLogger.LogInfoPortion(StringTable.SuccessCodeMessage());
                    if (requestName.Equals(paymentEndpoint))
                    {
                        onSuccess?.Invoke(code.ToString());
                        AnalyticsReporter.TrackUserProperty(requestName, startTime, code.ToString(), 1);
                        return;
                    }
                }
                // A non-null data field counts as success. For a JSON object, data.ToString()
                // gives its JSON text.
                if (result.TryGetValue(StringTable.DataField(), out object data))
                {
                    if (data != null)
                    {
                        onSuccess?.Invoke(data.ToString());
                        AnalyticsReporter.TrackUserProperty(requestName, startTime, data.ToString(), 1);
                        return;
                    }
                    // A data field that is present but null falls through to the failure path
                    // below.
                    message = StringTable.NullDataPrefix() + requestName;
                }
                else
                {
                    message = StringTable.MissingDataPrefix() + requestName;
                }
            }
            else
            {
                message = StringTable.InvalidResponsePrefix() + requestName;
            }
            // Each failure path reaches here: it logs a warning, calls onFailure, and records the
            // message in analytics.
            DebugLogger.LogWarningReport(message);
            onFailure?.Invoke();
            AnalyticsReporter.TrackUserProperty(requestName, startTime, message, 1);
        }

        private static void ReapplyConfigJson(string json)
        {
            // Forwards unchanged to ApplyConfigJson3, with the same caching and ProcessConfigCache
            // call.
            ApplyConfigJson3(json);
        }

        public static void NoOpStart()
        {
        }

        public static void LoadConfigListCallback(Action<List<RevenueInfo>> onLoaded)
        {
            // Builds the same per-call state and request as LoadConfigList.
            BizConfigState state = new BizConfigState();
            state.ItemsParsed = onLoaded;
            PostRequest(ConfigListRequestType, state.ParseItems3, CallbackCache.Instance.LogQueuedStatus3, StringTable.ConfigListRequestName(), null);
        }

        public static void RefreshConfig2()
        {
            // Sends the same request with the same handlers as PullDefaultConfig.
            PostRequest(FetchRequestName, CallbackCache.Instance.ApplyFloatSetting5, CallbackCache.Instance.LogLoadError, StringTable.FetchRequestType(), null);
        }

        public static void PullStringConfig()
        {
            // The string-config key also names the request. ParseAdSource handles success and
            // OnStartFailed handles failure.
            PostRequest(stringConfigKey, ParseAdSource, OnStartFailed, StringTable.StringConfigRequestType(), null);
        }

        public static void NoOpReset()
        {
        }

        private static void InvokeAndClearOnLoaded()
        {
            // Does nothing when nothing is queued. The field is cleared after the invoke, so
            // anything added to pendingCallbacks while they run is cleared too.
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }

        private static void DispatchEventRecords(List<Dictionary<string, object>> records)
        {
            // Records are dispatched in list order, and each goes to every handler whose source
            // matches.
            foreach (Dictionary<string, object> record in records)
            {
                // The source field is looked up by normalized alias, and records without it are
                // skipped.
                if (!KeyMatchExtensions.TryGetValueByNormalizedAlias(record, StringTable.AdSourceField(), out object source))
                {
                    continue;
                }
                string sourceName = source.ToString();
                // Names are compared ignoring case, so a value that differs from a constant only
                // in letter case still matches. The checks are separate ifs, and a source that
                // matches no constant is ignored.
                if (sourceName.Equals(ApiConstants.AdMob, StringComparison.OrdinalIgnoreCase))
                {
                    AdMobManager.ApplyRemoteConfigF(record);
                }
                if (sourceName.Equals(ApiConstants.Bigo, StringComparison.OrdinalIgnoreCase))
                {
                    BigoAdsManager.ApplyConfigC(record);
                }
                if (sourceName.Equals(ApiConstants.Kwai, StringComparison.OrdinalIgnoreCase))
                {
                    NetworkState.ParseRemoteConfig(record);
                }
                if (sourceName.Equals(ApiConstants.InHouse, StringComparison.OrdinalIgnoreCase))
                {
                    SdkBootstrap.ApplyRemoteOverrides(record);
                }
                if (sourceName.Equals(ApiConstants.Vosaco, StringComparison.OrdinalIgnoreCase))
                {
                    AdController2.ApplyRemoteConfig(record);
                }
                if (sourceName.Equals(ApiConstants.Max, StringComparison.OrdinalIgnoreCase))
                {
                    AdsInitializer.ApplyRemoteConfigE(record);
                }
                if (sourceName.Equals(ApiConstants.TopOn, StringComparison.OrdinalIgnoreCase))
                {
                    TopOnAdBridge.ApplyFallbackSettings(record);
                }
            }
        }

        private static void FinishInitialization()
        {
            // Logs a warning before handing over to FinishInitialization2.
            DebugLogger.LogWarningReport(StringTable.FinishInitMessage());
            FinishInitialization2();
        }

        private static void InvokePendingCallback()
        {
            // Runs and clears the queued callbacks, the same as InvokeAndClearOnLoaded. If a
            // callback throws, the clear is skipped and the same callbacks stay queued.
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }
    }
}
