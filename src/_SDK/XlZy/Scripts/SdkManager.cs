/*
 * Collects device, payment, account and config data into dictionaries and hands each one to
 * PostRequest with success and failure callbacks. It also sends one request directly through
 * HttpRequestTool, with the body encrypted and a key in the header. It parses config JSON into
 * configCache before ProcessConfigCache runs, and lets callers subscribe to and unsubscribe from
 * static events through lock-free compare-exchange loops. Static state is shared across these
 * methods: initStarted limits the two startup reports to one run between them, and ActiveKey, set
 * by SetConfigUrl, both selects a config variable and is the first argument of FetchRemoteConfig.
 * CompleteInit2 reads currentConfig under syncLock to decide how initialization finishes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Strings;
using UnityEngine;

namespace AdSdk
{
    public partial class SdkManager
    {
        /// <summary>
        /// Turns raw ad-source JSON into AdSourceData and raises AdSourceLoaded. Empty or null
        /// input only logs a warning. A parse exception is logged with its message and swallowed,
        /// so listeners are not called.
        /// </summary>
        private static void HandleAdSourceJson(string adSourceJson)
        {
            if (string.IsNullOrEmpty(adSourceJson))
            {
                DebugLogger.LogWarningReport(StringTable.B11w5Tf0());
                return;
            }

            try
            {
                var adSource = AdSourceLoader.LoadAdSource(adSourceJson);
                // A null result from the loader is dropped without a log, and subscribers hear
                // nothing.
                if (adSource != null)
                {
                    AdSourceLoaded?.Invoke(adSource);
                }
            }
            catch (Exception exception)
            {
                DebugLogger.LogWarningReport(StringTable.ERK7mSOk() + exception.Message);
            }
        }

        /// <summary>
        /// The callback is stored on a new PaymentRequest, whose SetFlagEnabled8 and
        /// SetFlagDisabled5 methods become the success and failure handlers of the post. It sends
        /// the stored id, FallbackTextB and the six payment arguments under fixed keys.
        /// </summary>
        public static void SubmitPaymentOrder2(string productId, PaymentTypeCode paymentType, string orderId, string receipt, string amount, string currency, Action<bool> callback)
        {
            var request = new PaymentRequest();
            request.flagHandler = callback;

            // Dictionary.Add throws on a repeated key, so each key from StringTable here must be
            // distinct.
            var collectData = new Dictionary<string, object>();
            collectData.Add(StringTable.nBtFcUWi(), MobileData.InitializeStoredId());
            collectData.Add(StringTable.tGOA8cPA(), MobileData.FallbackTextB);
            collectData.Add(StringTable.UD_HcErW(), productId);
            // The enum goes out by name through ToString, not as its numeric value.
            collectData.Add(StringTable.v0VOj5q8(), paymentType.ToString());
            collectData.Add(StringTable.n_20UKve(), orderId);
            collectData.Add(StringTable.ckj(), receipt);
            collectData.Add(StringTable.PC6DDykx(), amount);
            collectData.Add(StringTable.b1CUbXap(), currency);
            var requestParams = collectData;
            DebugLogger.LogInfoPortion(StringTable.sliaBJM8() + JsonConvert.SerializeObject(requestParams));
            // paymentEndpoint is passed both as the first and the fourth PostRequest argument.
            PostRequest(paymentEndpoint, request.SetFlagEnabled8, request.SetFlagDisabled5, paymentEndpoint, requestParams);
        }

        /// <summary>
        /// An init error is not retried here. Processing falls through to whatever configCache
        /// already holds.
        /// </summary>
        private static void HandleInitError()
        {
            DebugLogger.LogInfoPortion(StringTable.qvxWbu85());
            ProcessConfigCache();
        }

        /// <summary>
        /// One of two startup reports that share the initStarted flag. Whichever of SendInitReport
        /// and SendDeviceReport runs first sends its request, and every later call to either one
        /// only logs and returns.
        /// </summary>
        private static void SendInitReport()
        {
            if (initStarted)
            {
                DebugLogger.LogInfoPortion(StringTable.ba3uQSkL());
                return;
            }

            // The flag is set before the request goes out, so a failed post does not let this
            // method run again.
            initStarted = true;
            var userId = MobileData.InitializeStoredId();

            var utmSource = StringTable.F8WZht0D();
            var utmCampaign = StringTable.wicn9Nxw();
            // The values from ReadIdfa and FetchIdfv replace the two StringTable defaults, so
            // those defaults never reach the dictionary.
            utmSource = IosIdentifiers.ReadIdfa();
            utmCampaign = IosIdentifiers.FetchIdfv();
            DebugLogger.LogInfoPortion(StringTable.rITzaF5W() + utmSource);
            DebugLogger.LogInfoPortion(StringTable.oY1j_YHL() + utmCampaign);

            var dictionary = new Dictionary<string, object>();
            dictionary.Add(StringTable.JPfs2But(), userId);
            dictionary.Add(StringTable.akR3Av_A(), utmSource);
            dictionary.Add(StringTable.Qhd45dzj(), utmCampaign);
            dictionary.Add(StringTable.fWfjeodJ(), Application.version);
            dictionary.Add(StringTable.kslgq502(), MobileData.FallbackTextB);
            dictionary.Add(StringTable._rEQ2knD(), AnalyticsReporter.CampaignId);
            dictionary.Add(StringTable.gVtIuWyn(), AnalyticsReporter.TrackingId);
            var requestParams = dictionary;
            DebugLogger.LogInfoPortion(StringTable.V6NIcBiu() + JsonConvert.SerializeObject(requestParams) + StringTable._l6TVQaZ());

            // A successful reply goes to ApplyConfigResponse2, and a failure goes to
            // ReloadConfigFallback.
            PostRequest(StringTable.iKzc9n53(), ApplyConfigResponse2, ReloadConfigFallback, StringTable.cjx(), requestParams);
        }

        /// <summary>
        /// Posts an encrypted request to logReportUrl. The per-call SignedRequestState holds the
        /// id, the callbacks and the key, and it owns the response and error handlers. Each
        /// configuration check that fails calls onFailure once and returns before anything is sent.
        /// </summary>
        private static void SendSignedRequest(string requestId, Action<string> onSuccess, Action onFailure,
            string requestType = "bizconfig", Dictionary<string, object> parameters = null)
        {
            var state = new SignedRequestState();
            state.requestId = requestId;
            state.onSuccess = onSuccess;
            state.failureCallback = onFailure;
            DebugLogger.LogInfoPortion(StringTable.vhMEaAnY() + state.requestId + StringTable.bTenH3v5());
            // The URL, app key and app secret are cached statics. Each one is read and trimmed
            // from SDKConfig only while it is still null or empty, so later changes to SDKConfig
            // are not picked up once a value is cached.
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

            // If any of the three values is still empty after the lazy fill, onFailure runs and no
            // request is made.
            if (string.IsNullOrEmpty(logReportUrl) || string.IsNullOrEmpty(appKey) || string.IsNullOrEmpty(appSecret))
            {
                DebugLogger.LogInfoPortion(StringTable.fINanC8r());
                state.failureCallback?.Invoke();
                return;
            }

            // The URL must begin with the prefix from StringTable.qq6jwd9d. Otherwise the error is
            // logged and onFailure runs.
            if (!logReportUrl.StartsWith(StringTable.qq6jwd9d()))
            {
                DebugLogger.LogErrorText(StringTable.fvg_tvxv());
                state.failureCallback?.Invoke();
                return;
            }

            // The request id sits in a nested data dictionary, and the outer header carries the
            // type and that dictionary.
            var dataDictionary = new Dictionary<string, object>
            {
                [StringTable.ukSou9qO()] = state.requestId
            };
            var header = new Dictionary<string, object>
            {
                [StringTable.Xp0XfOjv()] = requestType,
                [StringTable.trwt1h11()] = dataDictionary
            };
            // For every request type except the one returned by StringTable.cje, the caller's
            // parameters are added to the header. They may be null, in which case a null value is
            // serialized.
            if (!requestType.Equals(StringTable.cje()))
            {
                header[StringTable.lEhUYc_b()] = parameters;
            }

            var json = JsonConvert.SerializeObject(header);

            // The UTF-8 bytes of appSecret are the encryption key for the body. They are kept on
            // the state object, alongside the handlers that receive the reply.
            state.keyBytes = Encoding.UTF8.GetBytes(appSecret);

            // The serialized JSON is encrypted into a string, and the UTF-8 bytes of that string
            // form the POST body.
            var requestBodyJson = GcmCipherHelper.EncryptGcmTag128(state.keyBytes, Encoding.UTF8.GetBytes(json));
            DebugLogger.LogInfoPortion(StringTable.FB5nN_CP() + requestBodyJson);
            var requestBytes = Encoding.UTF8.GetBytes(requestBodyJson);

            var signingKeyBytes = Encoding.UTF8.GetBytes(signingKey);
            // The header value is a separate encryption of appKey, a separator and appSecret,
            // keyed with signingKey rather than the secret.
            var keyWithSecret = appKey + StringTable.AK4GHb6K() + appSecret;
            var headerKey = GcmCipherHelper.EncryptGcmTag128(signingKeyBytes, Encoding.UTF8.GetBytes(keyWithSecret));
            DebugLogger.LogInfoPortion(StringTable.IoRKAlnK());

            var requestHeaders = new Dictionary<string, string>
            {
                [StringTable.kN6ZWWQw()] = StringTable.E5Y4FoVm() + headerKey
            };

            // The start time is recorded on the state just before sending, using
            // Time.realtimeSinceStartup.
            state.requestStartTime = Time.realtimeSinceStartup;
            HttpRequestTool.Instance.SendRequestCore(logReportUrl, HttpRequestTool.HttpMethod.Post, requestBytes, state.OnSignedResponse, state.OnSignedError, 5444f, requestHeaders);
        }

        /// <summary>
        /// Posts with settingsKey. The success and failure delegates are created once and cached in
        /// CallbackCache fields through ??, so repeat calls reuse the same delegate instances. It
        /// makes the same call as FetchSettingsFallback.
        /// </summary>
        private static void FetchDefaultSettings()
        {
            PostRequest(settingsKey, CallbackCache.CachedStringHandlerB ?? (CallbackCache.CachedStringHandlerB = new Action<string>(CallbackCache.Instance.ApplyStringResult)),
                CallbackCache.CachedVoidHandlerB ?? (CallbackCache.CachedVoidHandlerB = new Action(CallbackCache.Instance.LogHint)), StringTable.KasGaOZ1(), null);
        }

        /// <summary>
        /// Unsubscribes from InitCompleted without a lock. It reads the field, builds a new
        /// delegate without the handler, and swaps it in only if the field still holds what was
        /// read. If another thread changed the field in between, CompareExchange returns the newer
        /// value and the loop retries against it.
        /// </summary>
        public static void RemoveInitCompletedHandler(Action handler)
        {
            var current_initial_event = InitCompleted;
            Action expect_event;
            do
            {
                expect_event = current_initial_event;
                // Delegate.Remove drops the last matching entry. If the handler is not subscribed,
                // it returns the list unchanged, and the swap just writes the same value back.
                var new_event = (Action)Delegate.Remove(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref InitCompleted, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        /// <summary>
        /// Builds and posts the same payment request as SubmitPaymentOrder2, with the same keys,
        /// log prefix and endpoint.
        /// </summary>
        public static void SubmitPaymentRecord(string productId, PaymentTypeCode paymentType, string orderId, string receipt, string amount, string currency, Action<bool> callback)
        {
            var request = new PaymentRequest();
            request.flagHandler = callback;

            var collectData = new Dictionary<string, object>();
            collectData.Add(StringTable.nBtFcUWi(), MobileData.InitializeStoredId());
            collectData.Add(StringTable.tGOA8cPA(), MobileData.FallbackTextB);
            collectData.Add(StringTable.UD_HcErW(), productId);
            collectData.Add(StringTable.v0VOj5q8(), paymentType.ToString());
            collectData.Add(StringTable.n_20UKve(), orderId);
            collectData.Add(StringTable.ckj(), receipt);
            collectData.Add(StringTable.PC6DDykx(), amount);
            collectData.Add(StringTable.b1CUbXap(), currency);
            var requestParams = collectData;
            DebugLogger.LogInfoPortion(StringTable.sliaBJM8() + JsonConvert.SerializeObject(requestParams));
            PostRequest(paymentEndpoint, request.SetFlagEnabled8, request.SetFlagDisabled5, paymentEndpoint, requestParams);
        }

        /// <summary>
        /// Requests the config named by ActiveKey, which SetConfigUrl sets. Success goes to
        /// ApplyConfigText and failure to ForwardFailureDetails, both cached once in CallbackCache.
        /// </summary>
        private static void FetchRemoteConfig()
        {
            PostRequest(ActiveKey, CallbackCache.CachedStringHandlerA ?? (CallbackCache.CachedStringHandlerA = new Action<string>(CallbackCache.Instance.ApplyConfigText)),
                CallbackCache.CachedVoidHandlerA ?? (CallbackCache.CachedVoidHandlerA = new Action(CallbackCache.Instance.ForwardFailureDetails)), StringTable.yIQfL00K(), null);
        }

        /// <summary>
        /// Compare-exchange removal from InitCompleted2, the same as RemoveSdkReadyCallback.
        /// </summary>
        public static void RemoveReadyCallback3(Action handler)
        {
            var current_initial_event = InitCompleted2;
            Action expect_event;
            do
            {
                expect_event = current_initial_event;
                var new_event = (Action)Delegate.Remove(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref InitCompleted2, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        /// <summary>
        /// Compare-exchange removal of a handler from DataReceived.
        /// </summary>
        public static void RemoveConfigLoadedHandler(Action<Dictionary<string, object>> handler)
        {
            var current_initial_event = DataReceived;
            Action<Dictionary<string, object>> expect_event;
            do
            {
                expect_event = current_initial_event;
                var new_event = (Action<Dictionary<string, object>>)Delegate.Remove(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref DataReceived, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        /// <summary>
        /// Compare-exchange removal of a handler from AdConfigReceived.
        /// </summary>
        public static void RemoveAdConfigListener(Action<SdkOptions> handler)
        {
            var current_initial_event = AdConfigReceived;
            Action<SdkOptions> expect_event;
            do
            {
                expect_event = current_initial_event;
                var new_event = (Action<SdkOptions>)Delegate.Remove(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref AdConfigReceived, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        /// <summary>
        /// Same payload shape as the other payment submitters, but the keys and the log prefix come
        /// from a different set of StringTable members.
        /// </summary>
        public static void SubmitPaymentDetails(string productId, PaymentTypeCode paymentType, string orderId, string receipt, string amount, string currency, Action<bool> callback)
        {
            var request = new PaymentRequest();
            request.flagHandler = callback;

            var collectData = new Dictionary<string, object>();
            collectData.Add(StringTable.rem32mQ6(), MobileData.InitializeStoredId());
            collectData.Add(StringTable.SsgxGb_H(), MobileData.FallbackTextB);
            collectData.Add(StringTable.PfKOvJEw(), productId);
            collectData.Add(StringTable.vl74IHae(), paymentType.ToString());
            collectData.Add(StringTable.BfDec8lr(), orderId);
            collectData.Add(StringTable.w4QHEfhW(), receipt);
            collectData.Add(StringTable.cja(), amount);
            collectData.Add(StringTable.SihWrest(), currency);
            var requestParams = collectData;
            DebugLogger.LogInfoPortion(StringTable.i0jsXWBr() + JsonConvert.SerializeObject(requestParams));
            PostRequest(paymentEndpoint, request.SetFlagEnabled8, request.SetFlagDisabled5, paymentEndpoint, requestParams);
        }

        /// <summary>
        /// Subscribes to InitCompleted2 with the compare-exchange retry loop. Delegate.Combine with
        /// a null field just returns the handler, so the first subscription needs no special case.
        /// </summary>
        public static void AddReadyHandler(Action handler)
        {
            var current_initial_event = InitCompleted2;
            Action expect_event;
            do
            {
                expect_event = current_initial_event;
                var new_event = (Action)Delegate.Combine(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref InitCompleted2, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        /// <summary>
        /// Makes the same cached-delegate post as FetchDefaultSettings.
        /// </summary>
        private static void FetchSettingsFallback()
        {
            PostRequest(settingsKey, CallbackCache.CachedStringHandlerB ?? (CallbackCache.CachedStringHandlerB = new Action<string>(CallbackCache.Instance.ApplyStringResult)),
                CallbackCache.CachedVoidHandlerB ?? (CallbackCache.CachedVoidHandlerB = new Action(CallbackCache.Instance.LogHint)), StringTable.KasGaOZ1(), null);
        }

        /// <summary>
        /// A skipped init is handled like an init error: it logs and then processes the cached
        /// config.
        /// </summary>
        private static void HandleInitSkipped()
        {
            DebugLogger.LogInfoPortion(StringTable.de2RTGAM());
            ProcessConfigCache();
        }

        /// <summary>
        /// Adds a handler to InitCompleted. Subscribing the same handler twice makes it run twice.
        /// </summary>
        public static void AddInitCompletedHandler(Action handler)
        {
            var current_initial_event = InitCompleted;
            Action expect_event;
            do
            {
                expect_event = current_initial_event;
                var new_event = (Action)Delegate.Combine(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref InitCompleted, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        /// <summary>
        /// The second report guarded by initStarted. It sends the same seven fields as
        /// SendInitReport, under keys from a different set of StringTable members, and uses the
        /// same two callbacks.
        /// </summary>
        private static void SendDeviceReport()
        {
            if (initStarted)
            {
                DebugLogger.LogInfoPortion(StringTable.ekjIlBLb());
                return;
            }

            initStarted = true;
            var userId = MobileData.InitializeStoredId();

            var utmSource = StringTable.GetString10();
            var utmCampaign = StringTable.GetString10();
            utmSource = IosIdentifiers.ReadIdfa();
            utmCampaign = IosIdentifiers.FetchIdfv();
            DebugLogger.LogInfoPortion(StringTable.g065QrdO() + utmSource);
            DebugLogger.LogInfoPortion(StringTable.rhIhaadp() + utmCampaign);

            var dictionary = new Dictionary<string, object>();
            dictionary.Add(StringTable.nnBuT1fh(), userId);
            dictionary.Add(StringTable.cjf(), utmSource);
            dictionary.Add(StringTable.x1F09Kbp(), utmCampaign);
            dictionary.Add(StringTable.CachedString398(), Application.version);
            dictionary.Add(StringTable.GetString695(), MobileData.FallbackTextB);
            dictionary.Add(StringTable.YHiwzjj7(), AnalyticsReporter.CampaignId);
            dictionary.Add(StringTable.MRfiOI0E(), AnalyticsReporter.TrackingId);
            var requestParams = dictionary;
            DebugLogger.LogInfoPortion(StringTable.q0guOICy() + JsonConvert.SerializeObject(requestParams) + StringTable.cjg());

            // Success and failure go to the same ApplyConfigResponse2 and ReloadConfigFallback
            // pair used by SendInitReport.
            PostRequest(StringTable.cjh(), ApplyConfigResponse2, ReloadConfigFallback, StringTable.SrvCP56c(), requestParams);
        }

        /// <summary>
        /// Adds a handler to DataReceived with the compare-exchange loop.
        /// </summary>
        public static void AddConfigLoadedHandler2(Action<Dictionary<string, object>> handler)
        {
            var current_initial_event = DataReceived;
            Action<Dictionary<string, object>> expect_event;
            do
            {
                expect_event = current_initial_event;
                var new_event = (Action<Dictionary<string, object>>)Delegate.Combine(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref DataReceived, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        /// <summary>
        /// Adds a handler to AdConfigReceived, the same as AddInitConfigListener.
        /// </summary>
        public static void AddInitConfigHandler(Action<SdkOptions> handler)
        {
            var current_initial_event = AdConfigReceived;
            Action<SdkOptions> expect_event;
            do
            {
                expect_event = current_initial_event;
                var new_event = (Action<SdkOptions>)Delegate.Combine(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref AdConfigReceived, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        private static void LogInitError()
        {
            DebugLogger.LogWarningReport(StringTable.ZFrj0iAW());
        }

        /// <summary>
        /// Removes a handler from InitCompleted2 with the compare-exchange loop.
        /// </summary>
        public static void RemoveSdkReadyCallback(Action handler)
        {
            var current_initial_event = InitCompleted2;
            Action expect_event;
            do
            {
                expect_event = current_initial_event;
                var new_event = (Action)Delegate.Remove(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref InitCompleted2, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        /// <summary>
        /// Passes the callback straight to FetchProducts.
        /// </summary>
        public static void LoadProductList2(Action<List<RevenueInfo>> callback)
        {
            FetchProducts(callback);
        }

        /// <summary>
        /// Only stores state; no request is sent here. A null or empty key reports false with a
        /// message to the callback, logs an error, and leaves the previous ActiveKey and
        /// initCallback in place.
        /// </summary>
        public static void SetConfigUrl(string configKey, Action<bool, string> callback)
        {
            if (string.IsNullOrEmpty(configKey))
            {
                callback?.Invoke(false, StringTable.g61RSC3n());
                DebugLogger.LogErrorText(StringTable.GeEopHf5());
                return;
            }

            ActiveKey = configKey;
            initCallback = callback;
        }

        /// <summary>
        /// Inside the class, the add and remove helpers pass this event's backing field by ref to
        /// Interlocked.CompareExchange, so they write the field directly instead of going through
        /// the event accessors.
        /// </summary>
        public static event Action InitCompleted;

        /// <summary>
        /// Adds a handler to AdSourceLoaded, the event raised by HandleAdSourceJson.
        /// </summary>
        public static void AddAdSourceListener(Action<AdSourceData> handler)
        {
            var current_initial_event = AdSourceLoaded;
            Action<AdSourceData> expect_event;
            do
            {
                expect_event = current_initial_event;
                var new_event = (Action<AdSourceData>)Delegate.Combine(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref AdSourceLoaded, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        /// <summary>
        /// Keeps the raw text in ConfigText, then scans every variable of every parsed config.
        /// Variables whose key matches one of six key fields go into configCache, and
        /// ProcessConfigCache runs once at the end.
        /// </summary>
        private static void ApplyConfigJson2(string configJson)
        {
            DebugLogger.LogInfoPortion(StringTable.bvOCUe2n() + configJson);
            ConfigText = configJson;
            foreach (var configData in ConfigParser.ParseConfigList(configJson))
            {
                // Group ids are assigned before the variables are read, so the values cached below
                // are read after that call.
                configData.AssignGroupIdsToVariables();
                foreach (var variable in configData.variableDatas)
                {
                    // string.Equals returns false for a null argument, so a key field that is
                    // still null, such as ActiveKey before SetConfigUrl, matches nothing.
                    if (variable.Key.Equals(DictionaryListKey))
                    {
                        var value = variable.GetValue();
                        DebugLogger.LogInfoPortion(StringTable.E5E1K1LG() + DictionaryListKey + StringTable.cku() + JsonConvert.SerializeObject(value));
                        // An empty dictionary is not cached. A non-empty one is wrapped in a
                        // one-element list, so this key holds the same list-of-dictionaries shape
                        // as the listKey entry.
                        if (value.Count > 0)
                        {
                            // TryAdd keeps the first value stored under a key. If several configs
                            // define the same variable, the earliest one wins, and an entry
                            // already in the cache from before this call is not replaced.
                            configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>>
                            {
                                value
                            });
                        }
                    }

                    if (variable.Key.Equals(listKey))
                    {
                        var values = variable.GetValues();
                        foreach (var item in values)
                        {
                            DebugLogger.LogInfoPortion(StringTable.gZPKSlI8() + listKey + StringTable.Jw0sFT2b() + JsonConvert.SerializeObject(item));
                        }

                        // Each item is logged, but the list is cached only when it has at least
                        // one element.
                        if (values.Count > 0)
                        {
                            configCache.TryAdd(variable.Key, values);
                        }
                    }

                    if (variable.Key.Equals(stringConfigKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.Txi9zVS8() + stringConfigKey + StringTable.odjCLEUq() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }

                    if (variable.Key.Equals(DictJsonVariableKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.rWSZm6IA() + DictJsonVariableKey + StringTable.sKrGvthg() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            // Unlike the other string variables, this one is stored as a parsed
                            // dictionary. Malformed JSON throws here, and this method does not
                            // catch it.
                            var parsed = JsonConvert.DeserializeObject<Dictionary<string, object>>(variable.Json);
                            configCache.TryAdd(variable.Key, parsed);
                        }
                    }

                    if (variable.Key.Equals(ActiveKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.C_8rXVZT() + ActiveKey + StringTable.VI6dYsng() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }

                    if (variable.Key.Equals(settingsKey))
                    {
                        DebugLogger.LogInfoPortion(StringTable.fy46bJoj() + settingsKey + StringTable.lZ1SyO2H() + variable.Json);
                        if (!string.IsNullOrEmpty(variable.Json))
                        {
                            configCache.TryAdd(variable.Key, variable.Json);
                        }
                    }
                }
            }

            // The logged count covers every cached entry, including ones added before this call.
            DebugLogger.LogInfoPortion(string.Format(StringTable.FRoEvtW_(), configCache.Count));
            ProcessConfigCache();
        }

        /// <summary>
        /// The callback is kept on an AccountRequest, whose PassWithMessage4 and FailWithReason4
        /// are the post's success and failure handlers. Only FallbackTextB is sent, to
        /// loginEndpoint.
        /// </summary>
        public static void QueryUserInfo(Action<bool, string> callback)
        {
            var request = new AccountRequest();
            request.handler = callback;
            var requestParams = new Dictionary<string, object>();
            requestParams.Add(StringTable.ss26mftq(), MobileData.FallbackTextB);
            DebugLogger.LogInfoPortion(StringTable.BJRcg9l1() + JsonConvert.SerializeObject(requestParams));
            PostRequest(loginEndpoint, request.PassWithMessage4, request.FailWithReason4, loginEndpoint, requestParams);
        }

        /// <summary>
        /// Same request as QueryUserInfo, with its key and log prefix taken from other StringTable
        /// members.
        /// </summary>
        public static void QueryUserProfile(Action<bool, string> callback)
        {
            var request = new AccountRequest();
            request.handler = callback;
            var requestParams = new Dictionary<string, object>();
            requestParams.Add(StringTable.gCObQQcl(), MobileData.FallbackTextB);
            DebugLogger.LogInfoPortion(StringTable.pRHa91L6() + JsonConvert.SerializeObject(requestParams));
            PostRequest(loginEndpoint, request.PassWithMessage4, request.FailWithReason4, loginEndpoint, requestParams);
        }

        /// <summary>
        /// Runs under syncLock. It marks the SDK ready, raises AdConfigReceived with currentConfig,
        /// fires the one-shot onReady, then decides from the channels and MustAfCallback whether to
        /// finish.
        /// </summary>
        private static void CompleteInit2()
        {
            lock (syncLock)
            {
                isReady = true;
                // The channel strings are sanitized before listeners see the config.
                SanitizeStrings(currentConfig?.Channels);
                AdConfigReceived?.Invoke(currentConfig);
                if (onReady != null)
                {
                    DebugLogger.LogInfoPortion(StringTable.qXFTWile());
                    onReady.Invoke();
                    // onReady is cleared after it runs, so a later call to this method will not
                    // invoke it again.
                    onReady = null;
                }

                var shouldFinish = true;
                // Worked cases: with one or more channels, shouldFinish becomes false. With no
                // channels and MustAfCallback 0, CompleteInit runs and shouldFinish stays true.
                // With 1, shouldFinish becomes false, and any other value gives true. If
                // currentConfig is null, mustCallback is null, which fails the == 0 test and
                // passes != 1, so shouldFinish is true.
                var hasChannels = currentConfig?.Channels != null && currentConfig.Channels.Count > 0;
                var mustCallback = currentConfig?.MustAfCallback;
                if (hasChannels)
                {
                    shouldFinish = false;
                }
                else if (mustCallback == 0)
                {
                    DebugLogger.LogInfoPortion(StringTable.MJGVuUg8());
                    CompleteInit();
                }
                else
                {
                    shouldFinish = mustCallback != 1;
                }

                if (shouldFinish)
                {
                    DoNothing();
                }
            }
        }

        /// <summary>
        /// Adds a handler to InitCompleted, the same as AddInitCompletedHandler.
        /// </summary>
        public static void AddInitCompletedListener(Action handler)
        {
            var current_initial_event = InitCompleted;
            Action expect_event;
            do
            {
                expect_event = current_initial_event;
                var new_event = (Action)Delegate.Combine(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref InitCompleted, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        /// <summary>
        /// Runs at most once per process, because autoInitStarted is set on the first call. A
        /// matched channel takes the channel flow and reports startup instead of the default path.
        /// </summary>
        private static void AutoInit()
        {
            if (autoInitStarted)
            {
                return;
            }

            autoInitStarted = true;
            if (IsChannelMatched(AnalyticsReporter.CampaignId))
            {
                RunMatchedChannelFlow();
                AnalyticsReporter.ReportStartup();
                return;
            }

            // A null currentConfig makes this comparison null != 0, which is true, so
            // InitCompleted fires whenever there is no config. It is skipped only when
            // MeditationAutoInit is 0.
            if (currentConfig?.MeditationAutoInit != 0)
            {
                InitCompleted?.Invoke();
            }

            // The refresh timer is stopped only on the unmatched path; the matched branch returns
            // before reaching this line.
            StopRefreshTimer();
        }

        /// <summary>
        /// Adds a handler to AdConfigReceived, the event CompleteInit2 raises.
        /// </summary>
        public static void AddInitConfigListener(Action<SdkOptions> handler)
        {
            var current_initial_event = AdConfigReceived;
            Action<SdkOptions> expect_event;
            do
            {
                expect_event = current_initial_event;
                var new_event = (Action<SdkOptions>)Delegate.Combine(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref AdConfigReceived, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        /// <summary>
        /// Adds a handler to InitCompleted2, the same as AddReadyHandler.
        /// </summary>
        public static void AddReadyListener4(Action handler)
        {
            var current_initial_event = InitCompleted2;
            Action expect_event;
            do
            {
                expect_event = current_initial_event;
                var new_event = (Action)Delegate.Combine(expect_event, handler);
                current_initial_event = Interlocked.CompareExchange(ref InitCompleted2, new_event, expect_event);
            } while (!ReferenceEquals(current_initial_event, expect_event));
        }

        /// <summary>
        /// The callback is stored on a new BizConfigState, whose ParseItems3 receives the reply.
        /// Failure only reaches the cached LogQueuedStatus3 delegate, so the callback is never
        /// invoked when the request fails.
        /// </summary>
        public static void RequestProductList(Action<List<RevenueInfo>> callback)
        {
            var state = new BizConfigState();
            state.ItemsParsed = callback;
            PostRequest(ConfigListRequestType, state.ParseItems3,
                CallbackCache.CachedVoidHandlerC ?? (CallbackCache.CachedVoidHandlerC = new Action(CallbackCache.Instance.LogQueuedStatus3)), StringTable.AS0M2s2z(), null);
        }
    }
}
