/*
 * Sends requests to a remote service and turns the text responses into shared config state, raised
 * events and caller callbacks. Most requests go through PostRequest. Small holder objects
 * (LoginCallbackHolder, ConfigCallbackHolder, BizConfigState) keep one caller callback per request
 * and parse that request's JSON into a bool plus message, a settings dictionary or a RevenueInfo
 * list. PostSignedRequest and PostSignedRequestSecondary build a JSON envelope, encrypt it with
 * appSecret, sign appKey and appSecret with signingKey, and post it to logReportUrl.
 * SignedRequestState then routes each reply to a success or failure callback. Shared static state
 * includes currentConfig, the initStarted flag, the lazily filled logReportUrl/appKey/appSecret,
 * ActiveKey/initCallback, pendingCallbacks and several events.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using AdSdk;
using Strings;
using UnityEngine;
using System.Text;

namespace AdSdk
{
    public partial class SdkManager
    {
        /// <summary>
        /// Handlers are detached from this event by RemoveInitObserver, RemoveInitHandler2 and
        /// RemoveInitCallback, which all do the same thing.
        /// </summary>
        public static event System.Action InitCompleted2;
        
        /// <summary>
        /// Parses the config reply into currentConfig. An empty response returns early, before
        /// FinishInitialization2. Every other path, including a parse exception, ends in
        /// FinishInitialization2. Each of the three keys updates currentConfig only when present,
        /// so a missing key keeps its earlier value.
        /// </summary>
        private static void ParseConfigJson(string response)
        {
            DebugLogger.LogInfoPortion(StringTable.KLlH8PNR() + response);
            if (string.IsNullOrEmpty(response)) 
            {
                DebugLogger.LogWarningReport(StringTable.FYML3e5F());
                return;
            }

            try
            {
                // JObject.Parse throws on text that is not a JSON object, for example a top-level
                // array, and that lands in the catch below.
                JObject root = JObject.Parse(response);
                JToken channelsToken = root[StringTable.YHiwzjj7()];
                if (channelsToken != null)
                {
                    // An array becomes the list as is. Any other token becomes a one-item list of
                    // its text, so a value of 5 turns into ["5"].
                    currentConfig.Channels = channelsToken.Type == JTokenType.Array ? 
                        channelsToken.ToObject<List<string>>() : new List<string> { channelsToken.ToString() };
                }
                JToken autoInitToken = root[StringTable.cka()];
                if (autoInitToken != null)
                {
                    // ToObject<int> throws when the token can't convert, such as "abc". That skips
                    // the remaining keys, but values already assigned stay.
                    currentConfig.MeditationAutoInit = autoInitToken.ToObject<int>();
                }
                JToken callbackToken = root[StringTable.MqcTDC6X()];
                if (callbackToken != null)
                {
                    currentConfig.MustAfCallback = callbackToken.ToObject<int>();
                }

                if (currentConfig != null && currentConfig.Channels != null)
                {
                    DebugLogger.LogInfoPortion(StringTable.slhMBfwA());
                    foreach (var channel in currentConfig.Channels)
                    {
                        DebugLogger.LogInfoPortion (StringTable.wZ_Xqkhe() + channel);
                    }
                    DebugLogger.LogInfoPortion(string.Format(StringTable.QDe0LcSh(), currentConfig.MeditationAutoInit));
                    DebugLogger.LogInfoPortion(string.Format(StringTable.ychPLOL8(), currentConfig.MustAfCallback));
                }
                else
                {
                    DebugLogger.LogErrorText(StringTable.ckb());
                }
            }
            catch (Exception ex)
            {
                DebugLogger.LogWarningReport(StringTable.bS_yBseL() + ex.Message);
            }
            // Reached both after a successful parse and after a caught exception, so
            // initialization still completes when the config is malformed.
            FinishInitialization2();
        }
        /// <summary>
        /// Detaches the handler from DataReceived.
        /// </summary>
        public static void RemoveDictionaryObserver(Action<Dictionary<string, object>> handler)
        {
            DataReceived -= handler;
        }
        /// <summary>
        /// A fresh holder per call keeps this caller's callback with its own request. On a
        /// response, OnResponse always passes onSettings either the parsed dictionary or an empty
        /// default. The failure lambda here only logs, so onSettings is not called from this method
        /// on that path.
        /// </summary>
        public static void FetchConfigDictionary(Action<Dictionary<string, object>> onSettings)
        {
            ConfigCallbackHolder holder = new ConfigCallbackHolder();
            holder.callback = onSettings;
            PostRequest(DictionaryListKey, holder.OnResponse, () => {
                DebugLogger.LogInfoPortion(StringTable.S2dReAfx());
            }, StringTable.yIQfL00K());
        }
        /// <summary>
        /// Returns string.Empty for null or empty input. Otherwise it trims both ends and replaces
        /// every match of the StringTable.cjy pattern with StringTable.GetString10.
        /// </summary>
        private static string TrimAndCollapseSpaces(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            return Regex.Replace(text.Trim(), StringTable.cjy(), StringTable.GetString10());
        }
        /// <summary>
        /// Same steps and same pattern as TrimAndCollapseSpaces, so both give equal output for
        /// equal input.
        /// </summary>
        private static string TrimAndCollapseWhitespace(string text)
        {
            if (string.IsNullOrEmpty (text))
            {
                return string.Empty;
            }
            return Regex.Replace (text.Trim (), StringTable.cjy(), StringTable.GetString10());
        }
        /// <summary>
        /// Same steps and same pattern as TrimAndCollapseSpaces and TrimAndCollapseWhitespace.
        /// </summary>
        private static string TrimAndCollapseInput(string text)
        {
            if (string.IsNullOrEmpty (text))
            {
                return string.Empty;
            }
            return Regex.Replace (text.Trim (), StringTable.cjy(), StringTable.GetString10());
        }
        /// <summary>
        /// Acts on InitCompleted, not InitCompleted2, despite the suffix.
        /// </summary>
        public static void RemoveReadyCallback2(Action handler)
        {
            InitCompleted -= handler;
        }
        public static void RemoveConfigObserver(Action<SdkOptions> handler)
        {
            AdConfigReceived -= handler;
        }
        
        
        /// <summary>
        /// Empty body; calling it has no effect.
        /// </summary>
        public static void Noop()
        {
        }
        /// <summary>
        /// Empty body; calling it has no effect.
        /// </summary>
        public static void NoOpShutdown()
        {
        }
        /// <summary>
        /// Only forwards onReady to LoadConfigList2.
        /// </summary>
        public static void RunWhenReady3(Action onReady)
        {
            LoadConfigList2(onReady);
        }
        public static void RemoveInitObserver(Action handler)
        {
            InitCompleted2 -= handler;
        }
        /// <summary>
        /// AddConfigHandler3 and AddConfigObserver both attach to AdConfigReceived. Adding one
        /// handler through both subscribes it twice, so it runs twice per raise until it is removed
        /// twice.
        /// </summary>
        public static void AddConfigHandler3(Action<SdkOptions> handler)
        {
            AdConfigReceived += handler;
        }
        public static void AddConfigObserver(Action<SdkOptions> handler)
        {
            AdConfigReceived += handler;
        }
        /// <summary>
        /// AddReadyObserver and AddReadyHandler3 both subscribe to InitCompleted, so the
        /// duplicate-subscription rule above applies here too.
        /// </summary>
        public static void AddReadyObserver(Action handler)
        {
            InitCompleted += handler;
        }
        public static void AddReadyHandler3(Action handler)
        {
            InitCompleted += handler;
        }
        public static void RemoveReadyObserver(Action handler)
        {
            InitCompleted -= handler;
        }
        /// <summary>
        /// Invokes first, then resets to null, so the same queued set does not run again on the
        /// next flush.
        /// </summary>
        private static void FlushPendingCallbacks3()
        {
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }
        /// <summary>
        /// Sends the settingsKey request and hands the response text to ApplyDebugSetting. A
        /// failure is only logged.
        /// </summary>
        private static void FetchDeviceStatus()
        {
            PostRequest(settingsKey, ApplyDebugSetting, () => {
                DebugLogger.LogInfoPortion(StringTable.Lj1mAh5Z());
            }, StringTable.yIQfL00K());
        }
        public static void RemoveInitHandler2(Action handler)
        {
            InitCompleted2 -= handler;
        }
        /// <summary>
        /// Detaches from AdSourceLoaded, the event that ParseAdSource2 and ParseAdSourceJson raise.
        /// </summary>
        public static void RemoveAdSourceObserver(Action<AdSourceData> handler)
        {
           AdSourceLoaded -= handler;
        }
        
        /// <summary>
        /// Empty input logs a warning and returns. Otherwise AdSourceLoader builds the data, and
        /// AdSourceLoaded fires only when the result is non-null. Exceptions from the loader and
        /// from any subscriber are caught and logged as warnings, because the invoke sits inside
        /// the try.
        /// </summary>
        private static void ParseAdSource2(string json) { if (string.IsNullOrEmpty(json)) { DebugLogger.LogWarningReport(StringTable.AI_zkvhG()); return; } try { AdSourceData data = AdSourceLoader.LoadAdSource(json); if (data != null) { AdSourceLoaded?.Invoke(data); } } catch (Exception ex) { DebugLogger.LogWarningReport(StringTable.XMkgl2SN() + ex.Message); } }
        /// <summary>
        /// Same flow as ParseAdSource2, differing only in its log strings.
        /// </summary>
        private static void ParseAdSourceJson(string json) 
        { 
            if (string.IsNullOrEmpty (json)) 
            { 
                DebugLogger.LogWarningReport(StringTable.fbDyMHXw()); 
                return; 
            } 
            try 
            { 
                AdSourceData data = AdSourceLoader.LoadAdSource (json); 
                if (data != null) 
                { 
                    AdSourceLoaded?.Invoke(data);
                }
            }
            catch (Exception ex) 
            { 
                DebugLogger.LogWarningReport(StringTable.azLi_oSE() + ex.Message); 
            } 
        }
        /// <summary>
        /// Uses ParseAdSource as the success handler and OnStartFailed on failure.
        /// </summary>
        public static void FetchStatus()
        {
            PostRequest(stringConfigKey, ParseAdSource, OnStartFailed, StringTable.yIQfL00K());
        }
        /// <summary>
        /// The request holds one entry, the stored device id from MobileData.InitializeStoredId.
        /// loginPath is passed both as the request path and as the request-type argument.
        /// PassWithText7 turns the reply into (passed, message). FailWithReason7B reports false
        /// with loginPath as the message.
        /// </summary>
        public static void LoginWithDeviceId(Action<bool, string> onResult)
        {
            LoginCallbackHolder holder = new LoginCallbackHolder();
            holder.messageHandler = onResult;
            Dictionary<string, object> request = new Dictionary<string, object>
            {
                { StringTable.BRiyT_wo(), MobileData.InitializeStoredId() }
            };
            // The logged JSON includes the device id.
            DebugLogger.LogInfoPortion (StringTable.ckw() + JsonConvert.SerializeObject (request));
            
            PostRequest(loginPath, holder.PassWithText7, holder.FailWithReason7B, loginPath, request);
        }

        /// <summary>
        /// initStarted is shared with SendInitReport2, so only the first of the two calls sends a
        /// report and later calls just log. The flag is set before sending and is not reset here
        /// when the request fails. The report carries the device id, IDFA, IDFV, app version,
        /// MobileData.FallbackTextB, campaign id and tracking id. Replies go to
        /// ApplyConfigResponse2 and failures to ReloadConfigFallback.
        /// </summary>
        private static void SendRetryInitReport()
        {
            if (initStarted)
            {
                DebugLogger.LogInfoPortion(StringTable.ba3uQSkL());
                return;
            }
            initStarted = true;
            
            string deviceId = MobileData.InitializeStoredId ();
            string idfa = StringTable.F8WZht0D();
            string idfv = StringTable.wicn9Nxw();
            // IDFA and IDFV come from IosIdentifiers, replacing the initial StringTable values.
            idfa = global::IosIdentifiers.ReadIdfa();
            idfv = global::IosIdentifiers.FetchIdfv();
            DebugLogger.LogInfoPortion(StringTable.rITzaF5W() + idfa);
            DebugLogger.LogInfoPortion (StringTable.oY1j_YHL() + idfv);
            
            Dictionary<string, object> report = new Dictionary<string, object>
            {
                { StringTable.JPfs2But(), deviceId },
                { StringTable.akR3Av_A(), idfa },
                { StringTable.Qhd45dzj(), idfv },
                { StringTable.fWfjeodJ(), Application.version },
                { StringTable.kslgq502(), MobileData.FallbackTextB },
                { StringTable._rEQ2knD(), AnalyticsReporter.CampaignId },
                { StringTable.gVtIuWyn(), AnalyticsReporter.TrackingId }
            };
            DebugLogger.LogInfoPortion (StringTable.V6NIcBiu() + JsonConvert.SerializeObject (report) + StringTable._l6TVQaZ());
            
            PostRequest (StringTable.iKzc9n53(), ApplyConfigResponse2, ReloadConfigFallback, StringTable.cjx(), report);
        }
        /// <summary>
        /// Same one-shot report as SendRetryInitReport, built with its own set of key strings and
        /// request arguments. It is guarded by the same initStarted flag.
        /// </summary>
        private static void SendInitReport2()
        {
            if (initStarted)
            {
                DebugLogger.LogInfoPortion(StringTable.oCqVe6zW());
                return;
            }
            initStarted = true;
            
            string deviceId = MobileData.InitializeStoredId ();
            string idfa = StringTable.ckp();
            string idfv = StringTable.ckq();
            idfa = global::IosIdentifiers.ReadIdfa();
            idfv = global::IosIdentifiers.FetchIdfv();
            DebugLogger.LogInfoPortion (StringTable.gxbKZwkn() + idfa);
            DebugLogger.LogInfoPortion (StringTable.STUasaV7() + idfv);
            
            Dictionary<string, object> report = new Dictionary<string, object>
            {
                { StringTable.ChRwsqzy(), deviceId },
                { StringTable.mzuJMouB(), idfa },
                { StringTable.UqTNhupr(), idfv },
                { StringTable.u6Me5Nmw(), Application.version },
                { StringTable.b8D9grTi(), MobileData.FallbackTextB },
                { StringTable.vYKWwR18(), AnalyticsReporter.CampaignId },
                { StringTable.MB9qJtxB(), AnalyticsReporter.TrackingId }
            };
            DebugLogger.LogInfoPortion (StringTable.VHM_PyXf() + JsonConvert.SerializeObject (report) + StringTable.bZYBtRkZ());
            
            PostRequest (StringTable.liPd1Clz(), ApplyConfigResponse2, ReloadConfigFallback, StringTable.X7VEg26R(), report);
        }

        /// <summary>
        /// Builds {type: requestType, header: {id: requestPath}, payload} as JSON, encrypts it with
        /// the app secret, and posts the encrypted text to logReportUrl. The signature is computed
        /// from appKey and appSecret. Missing configuration or a wrong URL prefix calls onFailure
        /// synchronously and sends nothing.
        /// </summary>
        private static void PostSignedRequest (string requestPath, Action<string> onSuccess, Action onFailure, string requestType = "bizconfig", Dictionary<string, object> payload = null)
        {
            // SignedRequestState is a struct. Turning state.OnSignedResponse and
            // state.OnSignedError into delegates boxes a separate copy for each one, so every
            // field must be set before the send call. Later changes to the local would not reach
            // the callbacks.
            SignedRequestState state = new SignedRequestState();
            state.requestId = requestPath;
            state.onSuccess = onSuccess;
            state.failureCallback = onFailure;
            DebugLogger.LogInfoPortion(StringTable.vhMEaAnY() + state.requestId + StringTable.bTenH3v5());
            
            // The three statics are filled from SDKConfig only while empty. Once set, they are
            // reused as they are by later requests.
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
                DebugLogger.LogInfoPortion(StringTable.fINanC8r());
                state.failureCallback?.Invoke();
                return;
            }
            
            // The URL must begin with the prefix from StringTable.qq6jwd9d(). Otherwise the
            // request fails before anything is built.
            if (!logReportUrl.StartsWith(StringTable.qq6jwd9d()))
            {
                DebugLogger.LogErrorText(StringTable.fvg_tvxv());
                state.failureCallback?.Invoke();
                return;
            }
            
            Dictionary<string, object> header = new Dictionary<string, object>
            {
                { StringTable.ukSou9qO(), state.requestId }
            };
            Dictionary<string, object> body = new Dictionary<string, object>
            {
                { StringTable.Xp0XfOjv(), requestType },
                { StringTable.trwt1h11(), header },
            };
            // The payload entry is added for every request type except StringTable.cje(). A null
            // payload is still added and serializes as null.
            if (!requestType.Equals(StringTable.cje()))
            {
                body[StringTable.lEhUYc_b()] = payload;
            }
            
            string json = JsonConvert.SerializeObject (body);
            // keyBytes is kept on the state so that OnSignedError can zero it. The array is a
            // reference, so clearing it affects every copy of the state.
            state.keyBytes = Encoding.UTF8.GetBytes(appSecret);
            // The encrypted text is sent as UTF-8 bytes of that string, not as raw ciphertext
            // bytes.
            string encrypted = GcmCipherHelper.EncryptGcmTag128(state.keyBytes, Encoding.UTF8.GetBytes (json));
            DebugLogger.LogInfoPortion (StringTable.FB5nN_CP() + encrypted);
            byte[] content = Encoding.UTF8.GetBytes (encrypted);
            byte[] signingKeyBytes = Encoding.UTF8.GetBytes(signingKey);
            // The signature is appKey, a separator and appSecret, encrypted with signingKey. It
            // goes into one header after a fixed prefix.
            string credentials = appKey + StringTable.AK4GHb6K() + appSecret;
            string signature = GcmCipherHelper.EncryptGcmTag128 (signingKeyBytes, Encoding.UTF8.GetBytes (credentials));
            DebugLogger.LogInfoPortion(StringTable.IoRKAlnK());
            
            Dictionary<string, string> headers = new Dictionary<string, string>
            {
                { StringTable.kN6ZWWQw(), StringTable.E5Y4FoVm() + signature }
            };

            // Recorded just before sending, so the elapsed time logged by the callbacks covers
            // only the network round trip.
            state.requestStartTime = UnityEngine.Time.realtimeSinceStartup;
            
            HttpRequestTool.Instance.SendRequestCore(logReportUrl, HttpRequestTool.HttpMethod.Post, content, state.OnSignedResponse, state.OnSignedError, -8982f, headers);
        }
        /// <summary>
        /// Same envelope, encryption, signing and checks as PostSignedRequest. It uses its own set
        /// of StringTable keys and passes 243f instead of -8982f to SendRequestCore.
        /// </summary>
        private static void PostSignedRequestSecondary(string requestPath, Action<string> onSuccess, Action onFailure, string requestType = "bizconfig", Dictionary<string, object> payload = null)
        {
            SignedRequestState state = new SignedRequestState();
            state.requestId = requestPath;
            state.onSuccess = onSuccess;
            state.failureCallback = onFailure;
            DebugLogger.LogInfoPortion(StringTable.VXWMoTUv() + state.requestId + StringTable.clb());
            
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
                DebugLogger.LogInfoPortion(StringTable.bC02SJw6());
                state.failureCallback?.Invoke();
                return;
            }
            
            if (!logReportUrl.StartsWith(StringTable.S0a9G8tD()))
            {
                DebugLogger.LogErrorText(StringTable.U4QYXQ_L());
                state.failureCallback?.Invoke();
                return;
            }
            
            Dictionary<string, object> header = new Dictionary<string, object>
            {
                { StringTable.wquP8x2d(), state.requestId }
            };
            Dictionary<string, object> body = new Dictionary<string, object>
            {
                { StringTable.P3ZtlO5x(), requestType },
                { StringTable.dtTH7Jw5(), header },
            };
            if (!requestType.Equals(StringTable.HQE8VMuJ()))
            {
                body[StringTable.clc()] = payload;
            }
            
            string json = JsonConvert.SerializeObject (body);
            state.keyBytes = Encoding.UTF8.GetBytes(appSecret);
            string encrypted = GcmCipherHelper.EncryptGcmTag128(state.keyBytes, Encoding.UTF8.GetBytes (json));
            DebugLogger.LogInfoPortion (StringTable.fBm_lj9R() + encrypted);
            byte[] content = Encoding.UTF8.GetBytes (encrypted);
            byte[] signingKeyBytes = Encoding.UTF8.GetBytes(signingKey);
            string credentials = appKey + StringTable.ZB_FDK3w() + appSecret;
            string signature = GcmCipherHelper.EncryptGcmTag128 (signingKeyBytes, Encoding.UTF8.GetBytes (credentials));
            DebugLogger.LogInfoPortion(StringTable.zRW8O_Ln());
            
            Dictionary<string, string> headers = new Dictionary<string, string>
            {
                { StringTable.cld(), StringTable.cle() + signature }
            };

            state.requestStartTime = UnityEngine.Time.realtimeSinceStartup;
            
            HttpRequestTool.Instance.SendRequestCore(logReportUrl, HttpRequestTool.HttpMethod.Post, content, state.OnSignedResponse, state.OnSignedError, 243f, headers);
        }

        /// <summary>What a failed settings request leaves: no remote values, so the callers keep their own defaults.</summary>
        private static Dictionary<string, object> CreateDefaultSettings()
        {
            // A new dictionary on each call, so one caller changing it does not affect another.
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// An empty key reports (false, GetString10) to onResult right away and leaves ActiveKey
        /// and initCallback unchanged. A valid key replaces both, dropping any earlier callback
        /// without invoking it.
        /// </summary>
        public static void SetPendingToken(string key, Action<bool, string> onResult)
        {
            if (string.IsNullOrEmpty(key))
            {
                onResult?.Invoke(false, StringTable.GetString10());
                DebugLogger.LogErrorText(StringTable.zpenU4SY());
                return;
            }
            ActiveKey = key;
            initCallback = onResult;
        }
        /// <summary>
        /// Same behaviour as SetPendingToken, including the same error log string.
        /// </summary>
        public static void SetPendingRequest(string key, Action<bool, string> onResult)
        {
            if (string.IsNullOrEmpty(key))
            {
                onResult?.Invoke(false, StringTable.GetString10());
                DebugLogger.LogErrorText(StringTable.zpenU4SY());
                return;
            }
            ActiveKey = key;
            initCallback = onResult;
        }
        /// <summary>
        /// The response and the failure are only logged. FetchConfig and FetchConfigNow differ only
        /// in the request-type argument passed to PostRequest.
        /// </summary>
        public static void FetchConfig()
        {
            PostRequest(FetchRequestName, (a) => { DebugLogger.LogInfoPortion(StringTable.R3jObOob()+a); }, () => { DebugLogger.LogInfoPortion (StringTable.LGGnTxio()); }, StringTable.yIQfL00K());
        }
        public static void FetchConfigNow()
        {
            PostRequest(FetchRequestName, (a) => { DebugLogger.LogInfoPortion(StringTable.R3jObOob()+a); }, () => { DebugLogger.LogInfoPortion (StringTable.LGGnTxio()); }, StringTable.keOeQtYe());
        }

        /// <summary>
        /// ParseItems3 passes onItems either a list or null. The failure lambda only logs, so
        /// onItems is not called on that path. FetchEntryItems differs only in the request-type
        /// argument.
        /// </summary>
        public static void FetchEntries(Action<List<RevenueInfo>> onItems)
        {
            BizConfigState state = new BizConfigState();
            state.ItemsParsed = onItems;
            PostRequest(ConfigListRequestType, state.ParseItems3, () => { DebugLogger.LogErrorText(StringTable.cSZIZWQ8()); }, StringTable.cjq());
        }
        public static void FetchEntryItems(Action<List<RevenueInfo>> onItems)
        {
            BizConfigState state = new BizConfigState();
            state.ItemsParsed = onItems;
            PostRequest(ConfigListRequestType, state.ParseItems3, () => { DebugLogger.LogErrorText(StringTable.cSZIZWQ8()); }, StringTable.Vl7ZjXV_());
        }
        
        
        public static void RemoveInitCallback(Action handler)
        {
            InitCompleted2 -= handler;
        }
        /// <summary>
        /// Forwards the handler to FetchVariables2.
        /// </summary>
        public static void RegisterDictionaryObserver(Action<Dictionary<string, object>> handler)
        {
            FetchVariables2(handler);
        }

        /// <summary>
        /// A missing key calls onMissing. A cached value goes to onValue. If onValue throws, the
        /// key and the message are logged and onMissing runs as well, so a caller can see both
        /// callbacks. Example: onValue casts to int while the cached value is a string, the cast
        /// throws, and onMissing fires.
        /// </summary>
        private static void InvokeCachedValue(string key, Action<object> onValue, Action onMissing)
        {
            if (!configCache.TryGetValue(key, out var value))
            {
                onMissing?.Invoke();
                return;
            }

            try
            {
                onValue?.Invoke(value);
            }
            catch (System.Exception ex)
            {
                DebugLogger.LogErrorText(StringTable.LIHs9YBm() + key + StringTable.cjd() + ex.Message);
                onMissing?.Invoke();
            }
        }

        /// <summary>
        /// Same parsing steps as ParseConfigJson, applied with a different set of key strings. An
        /// empty response skips FinishInitialization2, while parse errors still reach it.
        /// </summary>
        private static void ParseRemoteConfig (string response)
        {
            DebugLogger.LogInfoPortion (StringTable.JyMlR0tM() + response);
            
            if (string.IsNullOrEmpty(response))
            {
                DebugLogger.LogWarningReport(StringTable.Xyijv9NQ());
                return;
            }
            
            try
            {
                JObject root = JObject.Parse (response);
                JToken channelsToken = root[StringTable.Amb943Li()];
                if (channelsToken != null)
                {
                    currentConfig.Channels = channelsToken.Type == JTokenType.Array ? 
                        channelsToken.ToObject<List<string>>() : new List<string> { channelsToken.ToString() };
                }
                JToken autoInitToken = root[StringTable.ckx()];
                if (autoInitToken != null)
                {
                    currentConfig.MeditationAutoInit = autoInitToken.ToObject<int>();
                }
                JToken callbackToken = root[StringTable.GUnZJ0z9()];
                if (callbackToken != null)
                {
                    currentConfig.MustAfCallback = callbackToken.ToObject<int>();
                }
                
                if (currentConfig != null && currentConfig.Channels != null)
                {
                    DebugLogger.LogInfoPortion(StringTable.Pdm2U04m());
                    foreach (var channel in currentConfig.Channels)
                    {
                        DebugLogger.LogInfoPortion (StringTable.cky() + channel);
                    }
                    DebugLogger.LogInfoPortion (string.Format (StringTable.d8rYM3Vt(), currentConfig.MeditationAutoInit));
                    DebugLogger.LogInfoPortion (string.Format (StringTable.wyz6nGt3(), currentConfig.MustAfCallback));
                }
                else
                {
                    DebugLogger.LogErrorText(StringTable.ckz());
                }
            }
            catch (Exception ex)
            {
                DebugLogger.LogWarningReport(StringTable.stmXoAIg() + ex.Message);
            }
            
            FinishInitialization2();
        }


        /// <summary>
        /// Holds one signed request's id, key bytes, start time and callbacks. Each delegate made
        /// from its methods carries its own boxed copy, so the copies share only the referenced key
        /// array and the delegates.
        /// </summary>
        private struct SignedRequestState
        {
            public string requestId;
            public byte[] keyBytes;
            public float requestStartTime;
            public Action<string> onSuccess;
            public Action failureCallback;

            /// <summary>
            /// Zeroes the array in place rather than dropping the reference.
            /// </summary>
            private void ClearKeyBytes()
            {
                if (this.keyBytes != null)
                {
                    Array.Clear(this.keyBytes, 0, this.keyBytes.Length);
                }
            }

            /// <summary>
            /// Covers three cases. With success and non-empty data, the bytes are decoded as UTF-8
            /// and passed to onSuccess. With success but null or empty data, failureCallback runs,
            /// or onSuccess("") if there is none. When success is false, this method does nothing
            /// beyond logging the elapsed time, leaving failure handling to OnSignedError.
            /// </summary>
            internal void OnSignedResponse (bool success, byte[] data)
            {
                float elapsed = UnityEngine.Time.realtimeSinceStartup - this.requestStartTime;
                // The elapsed value is seconds of realtimeSinceStartup since requestStartTime,
                // formatted by the StringTable format string.
                DebugLogger.LogInfoPortion (StringTable.hvRijRJK () + elapsed.ToString (StringTable.MZAWTlnA ()) + StringTable.dIxvqfH3() + this.requestId);
                
                if (success && data != null && data.Length > 0)
                {
                    string text = System.Text.Encoding.UTF8.GetString(data);
                    DebugLogger.LogInfoPortion (StringTable.I52QwNY7 () + text);
                    this.onSuccess?.Invoke(text);
                }
                else if (success)
                {
                    DebugLogger.LogErrorText (StringTable.cp_851iy() + this.requestId);
                    if (this.failureCallback != null)
                    {
                        this.failureCallback.Invoke();
                    }
                    else
                    {
                        this.onSuccess ("");
                    }
                }
            }

            /// <summary>
            /// A true flag returns immediately, so only real errors are handled. On an error it
            /// logs, zeroes the key bytes, then calls failureCallback, falling back to
            /// onSuccess("") when failureCallback is null.
            /// </summary>
            internal void OnSignedError(bool success, string error)
            {
                if (success) return;
                float elapsed = UnityEngine.Time.realtimeSinceStartup - this.requestStartTime;
                DebugLogger.LogInfoPortion (StringTable.zW8sDHoJ() + elapsed.ToString (StringTable.MZAWTlnA ()) + StringTable.o1m5oigH() + this.requestId);
                DebugLogger.LogErrorText (StringTable.tFVidUL1() + this.requestId + StringTable.dUHU8U9K() + error);
                ClearKeyBytes();
                if (this.failureCallback != null)
                {
                    this.failureCallback();
                }
                else
                {
                    this.onSuccess ("");
                }
            }
        }

        private sealed partial class LoginCallbackHolder
        {
            /// <summary>
            /// Reports the login as failed and uses loginPath as the message text.
            /// </summary>
            internal void FailWithReason7B()
            {
                this.messageHandler?.Invoke(false, SdkManager.loginPath);
            }

            /// <summary>
            /// Deserializes the reply into a dictionary. When the status key is present, the login
            /// passes only if the value's text equals StringTable.K2yi0FoW(). A pass sends an empty
            /// message and a fail sends a prefix plus the status. A JSON number and a string with
            /// the same text compare alike, because both go through ToString. A missing key, a
            /// parse exception or an empty response each report false with their own message.
            /// </summary>
            internal void PassWithText7(string response)
            {
                DebugLogger.LogInfoPortion(StringTable.lh2bFOik()+response);
                if (!string.IsNullOrEmpty(response))
                {
                    try
                    {
                        Dictionary<string, object> result = JsonConvert.DeserializeObject<Dictionary<string, object>>(response);
                        if (result != null && result.ContainsKey(StringTable.wVH5Me5B()))
                        {
                            string status = result[StringTable.wVH5Me5B()].ToString();
                            bool passed = status == StringTable.K2yi0FoW();
                            this.messageHandler?.Invoke(passed, passed ? "" : StringTable.yh1o0Jaq() + status);
                        }
                        else
                        {
                            this.messageHandler?.Invoke(false, StringTable.StFK87C5());
                        }
                    }
                    catch (System.Exception ex)
                    {
                        this.messageHandler?.Invoke(false, StringTable.arHgrTSx() + ex.Message);
                    }
                }
                else
                {
                    this.messageHandler?.Invoke(false, StringTable.fWvjYfSw());
                }
            }
        }

        private sealed partial class ConfigCallbackHolder
        {
            /// <summary>
            /// On this path the callback always receives a dictionary. It gets the full parsed
            /// result when the ret field exists and is neither "-1" nor "false" in any case. In
            /// every other case it gets an empty default. Examples: "FALSE" lowercases to "false"
            /// and gives the default; 0 becomes "0" and counts as success.
            /// </summary>
            internal void OnResponse (string response)
            {
                DebugLogger.LogInfoPortion(StringTable.Q899UJZJ()+response);
                if (!string.IsNullOrEmpty(response))
                {
                    try
                    {
                        Dictionary<string, object> result = JsonConvert.DeserializeObject<Dictionary<string, object>>(response);
                        if (result != null && result.ContainsKey(StringTable.b2pvEgsP()))
                        {
                            // A null ret value becomes "", which counts as success.
                            string retText = result[StringTable.b2pvEgsP()]?.ToString() ?? "";
                            bool succeeded = !(retText == "-1" || retText.ToLower() == "false");
                            
                            if (succeeded)
                            {
                                this.callback?.Invoke(result);
                            }
                            else
                            {
                                this.callback?.Invoke(SdkManager.CreateDefaultSettings());
                            }
                        }
                        else
                        {
                            this.callback?.Invoke(SdkManager.CreateDefaultSettings());
                        }
                    }
                    catch (System.Exception)
                    {
                        this.callback?.Invoke(SdkManager.CreateDefaultSettings());
                    }
                }
                else
                {
                    this.callback?.Invoke(SdkManager.CreateDefaultSettings());
                }
            }
        }

        private sealed partial class BizConfigState
        {
            /// <summary>
            /// A null result means failure and an empty list means success with no matches. Null
            /// comes from an empty response, a missing ret field, a ret of "-1" or "false", or any
            /// exception. If the data field is missing, the indexer throws and the catch ends with
            /// null. On success, the data field is read as an array, as an object whose inner ret
            /// is "0", or as an object searched by key text.
            /// </summary>
            internal void ParseItems3(string response)
            {
                DebugLogger.LogInfoPortion(StringTable.kqzZ_AbO()+response);
                if (!string.IsNullOrEmpty(response))
                {
                    try
                    {
                        Dictionary<string, object> result = JsonConvert.DeserializeObject<Dictionary<string, object>>(response);
                        if (result != null && result.ContainsKey(StringTable.b2pvEgsP()))
                        {
                            object retValue = result[StringTable.b2pvEgsP()];
                            string retText = retValue != null ? retValue.ToString() : "";
                            
                            bool failed = (retText == "-1" || 
                                         retText.ToLower() == "false");
                            
                            if (!failed)
                            {
                                DebugLogger.LogInfoPortion(StringTable.hYmDPgjg()+retText);
                                // Newtonsoft gives nested values of an object-typed dictionary as
                                // JArray or JObject. Any other shape, such as null or a string,
                                // falls through and leaves the empty list.
                                object data = result[StringTable.xS2Q8rYu()];
                                List<RevenueInfo> items = new List<RevenueInfo>();
                                if (data is JArray dataArray)
                                {
                                    items = dataArray.ToObject<List<RevenueInfo>>();
                                }
                                else if (data is JObject dataObject)
                                {
                                    // Only an inner ret of exactly "0" takes the direct mapping.
                                    // The ret property itself is skipped below, because its value
                                    // is not a JObject.
                                    string innerRet = dataObject[StringTable.b2pvEgsP()]?.ToString();
                                    if (innerRet == "0")
                                    {
                                        foreach (var property in dataObject.Properties())
                                        {
                                            if (property.Value is JObject entry)
                                            {
                                                RevenueInfo item = new RevenueInfo();
                                                item.placement_id = entry["placement_id"]?.ToString();
                                                item.key_for = entry["key_for"]?.ToString();
                                                item.class_name = entry["class_name"]?.ToString();
                                                items.Add(item);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        items = new List<RevenueInfo>();
                                        string[] knownKeys = {StringTable.N8vuyPbW(), StringTable.IqOdOCZF(), StringTable.DkLcgJkb(), StringTable.mz7hlH3B(), StringTable.DtQzE2DF(), StringTable.yTh5WbbN(), StringTable.As6re2Qz(), StringTable.pnQw5GBv()};
                                        foreach (var property in dataObject.Properties())
                                        {
                                            if (property.Value is JObject entry)
                                            {
                                                string entryKey = entry["key"]?.ToString();
                                                bool matched = false;
                                                if (entryKey != null)
                                                {
                                                    // Substring match: an entry matches if its key
                                                    // contains any known fragment, and it is added once
                                                    // even when several fragments match.
                                                    foreach (string knownKey in knownKeys) { if (entryKey.Contains(knownKey)) { matched = true; break; } }
                                                }
                                                if (matched)
                                                {
                                                    RevenueInfo item = new RevenueInfo();
                                                    item.placement_id = entry["placement_id"]?.ToString();
                                                    item.key_for = entry["key"]?.ToString();
                                                    items.Add(item);
                                                }
                                            }
                                        }
                                        // The fallback runs only when nothing matched above. It
                                        // adds at most one item, the first entry in JSON order
                                        // whose key contains StringTable.qJrhmXOA().
                                        if (items.Count == 0)
                                        {
                                            foreach (var property in dataObject.Properties())
                                            {
                                                if (property.Value is JObject entry)
                                                {
                                                    string entryKey = entry["key"]?.ToString();
                                                    if (!string.IsNullOrEmpty(entryKey) && entryKey.Contains(StringTable.qJrhmXOA()))
                                                    {
                                                        RevenueInfo item = new RevenueInfo();
                                                        item.placement_id = entry["placement_id"]?.ToString();
                                                        item.key_for = entry["key"]?.ToString();
                                                        items.Add(item);
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                // The list passed here is never null, though it may be empty.
                                this.ItemsParsed?.Invoke(items);
                            }
                            else
                            {
                                this.ItemsParsed?.Invoke(null);
                            }
                        }
                        else
                        {
                            this.ItemsParsed?.Invoke(null);
                        }
                    }
                    catch (Exception ex)
                    {
                        DebugLogger.LogWarningReport(StringTable.cp749XiO() + ex.Message);
                        this.ItemsParsed?.Invoke(null);
                    }
                }
                else
                {
                    this.ItemsParsed?.Invoke(null);
                }
            }
        }
    }
}
