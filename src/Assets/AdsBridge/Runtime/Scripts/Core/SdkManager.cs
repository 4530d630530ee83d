/*
 * Keeps static SDK state, registers event handlers, and sends account, config and item-list
 * requests to one remote endpoint. Each request is a JSON body with a type, a params object
 * holding the request name, and an optional data object. The body is encrypted with the app
 * secret, and an authorization token is made by encrypting the app key and secret with a fixed
 * signing key. The request is posted through HttpRequestTool, and a per-request SignedRequestState
 * object carries the callbacks, the key bytes and the start time to the response handlers.
 * Separate helpers send per-channel config dictionaries to the manager for each ad network, clean
 * up string lists, and read cached config.
 */
#region Namespaces

using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using Strings;

#endregion

namespace AdSdk
{
#pragma warning disable
    #region SdkManager
    public partial class SdkManager
    {
        #region Configuration Fields

        /// <summary>
        /// Its UTF-8 bytes are the key for encrypting the appKey/appSecret pair into the
        /// authorization token in all three posting methods. The request body is encrypted with the
        /// app secret instead.
        /// </summary>
        private static readonly string signingKey = StringTable.SigningKeyValue();
        private static readonly string ConfigListRequestType = StringTable.ConfigListRequestTypeValue();
        private static readonly string DictionaryListKey = StringTable.GetString731();
        private static readonly string listKey = StringTable.ListKeyValue();
        /// <summary>
        /// Used by FetchConfig2 as the request name. Unlike most fields in this region, it is not
        /// readonly.
        /// </summary>
        private static string ActiveKey = StringTable.ActiveKeyValue();
        private static readonly string FetchRequestName = StringTable.FetchRequestNameValue();
        /// <summary>
        /// Used as the request name by FetchBizConfig, ReloadBizConfig and RefreshBizConfig. Their
        /// requestType argument is what tells those calls apart on the wire.
        /// </summary>
        private static readonly string settingsKey = StringTable.SettingsKeyValue();
        /// <summary>
        /// This is the POST target for every request. If it is empty when a request is built, it is
        /// filled once from SDKConfig.LogReportUrl after trimming, and later requests reuse that
        /// value. It is not readonly because of that lazy fill.
        /// </summary>
        private static string logReportUrl = StringTable.GetString10();
        private static readonly string cacheKey = StringTable.CacheKeyValue();

        #endregion
        #region State fields

        private static bool cacheRestored = false;
        private static readonly float retryDelay = 5f;
        private static bool initStarted = false;
        /// <summary>
        /// Read by TryInvokeCached, which treats a missing key as a cache miss.
        /// </summary>
        private static Dictionary<string, object> configCache = new Dictionary<string, object>();
        private static readonly string DictJsonVariableKey = StringTable.DictJsonVariableKeyValue();
        private static int retryCount = 0;
        private static readonly string configRequestKey = StringTable.ConfigRequestKeyValue();
        private static readonly string defaultChannel = StringTable.DefaultChannelValue();
        private static SdkOptions currentConfig = new SdkOptions();
        private static bool isReady = false;
        #endregion
        #region Thread state flag

        private static readonly object syncLock = new object();
        private static bool autoInitStarted = false;
        #endregion
        #region Remote sync requests

        private static readonly string stringConfigKey = StringTable.StringConfigKeyValue();
        /// <summary>
        /// RequestLogin and RequestAuthentication both send this value as the request name and as
        /// the request type.
        /// </summary>
        private static readonly string loginEndpoint = StringTable.LoginEndpointValue();
        /// <summary>
        /// HandleResponse checks request names against this value. A successful response for it
        /// reports the numeric code, not the message.
        /// </summary>
        private static readonly string paymentEndpoint = StringTable.PaymentEndpointValue();
        /// <summary>
        /// Both registration requests send this value as the request name and as the request type.
        /// </summary>
        private static readonly string loginPath = StringTable.LoginPathValue();
        #endregion

        #region Event subscriptions

        /// <summary>
        /// Subscribes to InitCompleted. Pair it with RemoveInitialized, using the same delegate
        /// instance, to unsubscribe.
        /// </summary>
        public static void AddInitialized(Action handler)
        {
            InitCompleted += handler;
        }

        public static void RemoveInitialized(Action handler)
        {
            InitCompleted -= handler;
        }

        public static void AddCompleted(Action handler)
        {
            InitCompleted2 += handler;
        }

        /// <summary>
        /// RemoveCompleted and RemoveCompletedHandler both unsubscribe from InitCompleted2, so
        /// either one undoes AddCompleted.
        /// </summary>
        public static void RemoveCompleted(Action handler)
        {
            InitCompleted2 -= handler;
        }

        public static void RemoveCompletedHandler(Action handler)
        {
            InitCompleted2 -= handler;
        }

        /// <summary>
        /// Adds a handler to AdConfigReceived, which receives an SdkOptions value.
        /// </summary>
        public static void AddSinkListener(Action<SdkOptions> handler)
        {
            AdConfigReceived += handler;
        }

        public static void AddDataReceived(Action<Dictionary<string, object>> handler)
        {
            DataReceived += handler;
        }

        public static void AddAdSourceLoaded(Action<AdSourceData> handler)
        {
            AdSourceLoaded += handler;
        }

        public static void RemoveAdSourceLoaded(Action<AdSourceData> handler)
        {
            AdSourceLoaded -= handler;
        }

        /// <summary>
        /// Does the same as RemoveAdSourceLoaded: it unsubscribes from AdSourceLoaded.
        /// </summary>
        public static void RemoveAdSourceHandler2(Action<AdSourceData> handler)
        {
            AdSourceLoaded -= handler;
        }

        public static string GetSessionId()
        {
            return sessionId;
        }
        #endregion

        #region Account requests

        /// <summary>
        /// Wraps the caller's callback in an AccountRequest, whose PassWithMessage4 and
        /// FailWithReason4 become the success and failure delegates for PostRequest. It sends one
        /// country field taken from MobileData.FallbackTextB. Because loginEndpoint is also the
        /// request type, the data dictionary is put in the body unless that type equals
        /// ConfigFetchName.
        /// </summary>
        public static void RequestLogin(Action<bool, string> callback)
        {
            AccountRequest request = new AccountRequest();
            request.handler = callback;
            Dictionary<string, object> loginParams = new Dictionary<string, object>
            {
                { StringTable.LoginCountryField(), MobileData.FallbackTextB },
            };
            DebugLogger.LogInfoPortion(StringTable.LoginRequestLog() + JsonConvert.SerializeObject(loginParams));
            PostRequest(loginEndpoint, request.PassWithMessage4, request.FailWithReason4, loginEndpoint, loginParams);
        }

        /// <summary>
        /// Goes to the same endpoint with the same AccountRequest handlers as RequestLogin. Only
        /// the field name and the log text differ.
        /// </summary>
        public static void RequestAuthentication(Action<bool, string> callback)
        {
            AccountRequest request = new AccountRequest();
            request.handler = callback;
            Dictionary<string, object> authParams = new Dictionary<string, object>
            {
                { StringTable.AuthCountryField(), MobileData.FallbackTextB },
            };
            DebugLogger.LogInfoPortion(StringTable.AuthRequestLog() + JsonConvert.SerializeObject(authParams));
            PostRequest(loginEndpoint, request.PassWithMessage4, request.FailWithReason4, loginEndpoint, authParams);
        }

        /// <summary>
        /// Uses LoginCallbackHolder rather than AccountRequest, so results reach the callback
        /// through PassWithText7 and FailWithReason7B. The identifier comes from
        /// MobileData.InitializeStoredId each time this runs.
        /// </summary>
        public static void RequestRegistration2(Action<bool, string> callback)
        {
            LoginCallbackHolder holder = new LoginCallbackHolder();
            holder.messageHandler = callback;
            Dictionary<string, object> registerParams = new Dictionary<string, object>
            {
                { StringTable.RegisterIdField(), MobileData.InitializeStoredId() },
            };
            DebugLogger.LogInfoPortion(StringTable.RegisterRequestLog() + JsonConvert.SerializeObject(registerParams));
            PostRequest(loginPath, holder.PassWithText7, holder.FailWithReason7B, loginPath, registerParams);
        }

        /// <summary>
        /// Same endpoint and handlers as RequestRegistration2. Only the identifier's field name and
        /// the log text differ.
        /// </summary>
        public static void RequestRegistrationRetry(Action<bool, string> callback)
        {
            LoginCallbackHolder holder = new LoginCallbackHolder();
            holder.messageHandler = callback;
            Dictionary<string, object> registerParams = new Dictionary<string, object>
            {
                { StringTable.RetryRegisterIdField(), MobileData.InitializeStoredId() },
            };
            DebugLogger.LogInfoPortion(StringTable.RetryRegisterRequestLog() + JsonConvert.SerializeObject(registerParams));
            PostRequest(loginPath, holder.PassWithText7, holder.FailWithReason7B, loginPath, registerParams);
        }
        #endregion

        #region Config requests

        /// <summary>
        /// Sends no data. Success text goes to CallbackCache.ApplyStringResult and failure to
        /// CallbackCache.LogHint, both on the shared CallbackCache instance.
        /// </summary>
        private static void FetchBizConfig()
        {
            PostRequest(settingsKey, CallbackCache.Instance.ApplyStringResult, CallbackCache.Instance.LogHint, StringTable.BizConfigRequestName(), null);
        }

        /// <summary>
        /// ReloadBizConfig and RefreshBizConfig send identical requests. Both use
        /// BizConfigReloadName as the request type, which separates them from FetchBizConfig.
        /// </summary>
        private static void ReloadBizConfig()
        {
            PostRequest(settingsKey, CallbackCache.Instance.ApplyStringResult, CallbackCache.Instance.LogHint, StringTable.BizConfigReloadName(), null);
        }

        private static void RefreshBizConfig()
        {
            PostRequest(settingsKey, CallbackCache.Instance.ApplyStringResult, CallbackCache.Instance.LogHint, StringTable.BizConfigReloadName(), null);
        }

        /// <summary>
        /// Uses ConfigFetchName as the request type. That is the exact value PostRequest checks to
        /// leave the data field out of the body.
        /// </summary>
        private static void FetchConfig2()
        {
            PostRequest(ActiveKey, CallbackCache.Instance.ApplyConfigText, CallbackCache.Instance.ForwardFailureDetails, StringTable.ConfigFetchName(), null);
        }

        /// <summary>
        /// A fresh BizConfigState holds the callback, so concurrent requests do not share state.
        /// ParseItems3 turns the response text into the RevenueInfo list, and failures only go to
        /// the cache's status logger.
        /// </summary>
        public static void RequestItemList(Action<List<RevenueInfo>> callback)
        {
            BizConfigState state = new BizConfigState();
            state.ItemsParsed = callback;
            PostRequest(ConfigListRequestType, state.ParseItems3, CallbackCache.Instance.LogQueuedStatus3, StringTable.ItemListRequestName(), null);
        }

        /// <summary>
        /// Sends no request itself; it passes the callback straight to FetchProducts.
        /// </summary>
        public static void LoadItemList(Action<List<RevenueInfo>> callback)
        {
            FetchProducts(callback);
        }
        #endregion

        #region Signed requests

        /// <summary>
        /// Builds and sends a request the same way PostRequest does. It differs in its log strings,
        /// in comparing the request type against EncryptedPlainType to decide on the data field,
        /// and in the float it passes to SendRequestCore. Config or URL failures call onFailure
        /// synchronously before returning.
        /// </summary>
        private static void PostEncryptedRequest(string requestName, Action<string> onSuccess, Action onFailure, string requestType = "bizconfig", Dictionary<string, object> data = null)
        {
            SignedRequestState state = new SignedRequestState();
            state.requestId = requestName;
            state.onSuccess = onSuccess;
            state.failureCallback = onFailure;
            DebugLogger.LogInfoPortion(StringTable.EncryptedRequestStartLog() + state.requestId + StringTable.EncryptedRequestStartLogSuffix());

            if (string.IsNullOrEmpty(logReportUrl)) logReportUrl = SDKConfig.LogReportUrl.Trim();
            if (string.IsNullOrEmpty(appKey)) appKey = SDKConfig.AppKey.Trim();
            if (string.IsNullOrEmpty(appSecret)) appSecret = SDKConfig.AppSecret.Trim();

            if (string.IsNullOrEmpty(logReportUrl) || string.IsNullOrEmpty(appKey) || string.IsNullOrEmpty(appSecret))
            {
                DebugLogger.LogInfoPortion(StringTable.EncryptedMissingConfigLog());
                state.failureCallback?.Invoke();
                return;
            }
            if (!logReportUrl.StartsWith(StringTable.EncryptedUrlScheme()))
            {
                DebugLogger.LogErrorText(StringTable.EncryptedInvalidUrlLog());
                state.failureCallback?.Invoke();
                return;
            }

            Dictionary<string, object> requestParams = new Dictionary<string, object>
            {
                { StringTable.EncryptedRequestIdField(), state.requestId }
            };
            Dictionary<string, object> body = new Dictionary<string, object>
            {
                { StringTable.EncryptedTypeField(), requestType },
                { StringTable.EncryptedParamsField(), requestParams }
            };
            if (!requestType.Equals(StringTable.EncryptedPlainType()))
            {
                body[StringTable.EncryptedDataField()] = data;
            }

            string bodyJson = JsonConvert.SerializeObject(body);
            state.keyBytes = Encoding.UTF8.GetBytes(appSecret);
            string encryptedBody = GcmCipherHelper.EncryptGcmTag128(state.keyBytes, Encoding.UTF8.GetBytes(bodyJson));
            DebugLogger.LogInfoPortion(StringTable.EncryptedPayloadLog() + encryptedBody);
            byte[] payload = Encoding.UTF8.GetBytes(encryptedBody);

            byte[] tokenKey = Encoding.UTF8.GetBytes(signingKey);
            string credentials = appKey + StringTable.EncryptedKeySeparator() + appSecret;
            string token = GcmCipherHelper.EncryptGcmTag128(tokenKey, Encoding.UTF8.GetBytes(credentials));
            DebugLogger.LogInfoPortion(StringTable.EncryptedTokenLog());

            Dictionary<string, string> headers = new Dictionary<string, string>
            {
                { StringTable.EncryptedAuthHeader(), StringTable.EncryptedAuthScheme() + token }
            };
            state.requestStartTime = Time.realtimeSinceStartup;
            HttpRequestTool.Instance.SendRequestCore(logReportUrl, HttpRequestTool.HttpMethod.Post, payload, state.OnSignedResponse, state.OnSignedError, 2208f, headers);
        }

        /// <summary>
        /// Same flow as PostEncryptedRequest, with its own log strings, its own no-data type check
        /// (SignedPlainType) and a different float argument to SendRequestCore.
        /// </summary>
        private static void PostSignedPayload(string requestName, Action<string> onSuccess, Action onFailure, string requestType = "bizconfig", Dictionary<string, object> data = null)
        {
            SignedRequestState state = new SignedRequestState();
            state.requestId = requestName;
            state.onSuccess = onSuccess;
            state.failureCallback = onFailure;
            DebugLogger.LogInfoPortion(StringTable.SignedRequestStartLog() + state.requestId + StringTable.SignedRequestStartLogSuffix());

            if (string.IsNullOrEmpty(logReportUrl)) logReportUrl = SDKConfig.LogReportUrl.Trim();
            if (string.IsNullOrEmpty(appKey)) appKey = SDKConfig.AppKey.Trim();
            if (string.IsNullOrEmpty(appSecret)) appSecret = SDKConfig.AppSecret.Trim();

            if (string.IsNullOrEmpty(logReportUrl) || string.IsNullOrEmpty(appKey) || string.IsNullOrEmpty(appSecret))
            {
                DebugLogger.LogInfoPortion(StringTable.SignedMissingConfigLog());
                state.failureCallback?.Invoke();
                return;
            }
            if (!logReportUrl.StartsWith(StringTable.SignedUrlScheme()))
            {
                DebugLogger.LogErrorText(StringTable.SignedInvalidUrlLog());
                state.failureCallback?.Invoke();
                return;
            }

            Dictionary<string, object> requestParams = new Dictionary<string, object>
            {
                { StringTable.SignedRequestIdField(), state.requestId }
            };
            Dictionary<string, object> body = new Dictionary<string, object>
            {
                { StringTable.SignedTypeField(), requestType },
                { StringTable.SignedParamsField(), requestParams }
            };
            if (!requestType.Equals(StringTable.SignedPlainType()))
            {
                body[StringTable.SignedDataField()] = data;
            }

            string bodyJson = JsonConvert.SerializeObject(body);
            state.keyBytes = Encoding.UTF8.GetBytes(appSecret);
            string encryptedBody = GcmCipherHelper.EncryptGcmTag128(state.keyBytes, Encoding.UTF8.GetBytes(bodyJson));
            DebugLogger.LogInfoPortion(StringTable.SignedPayloadLog() + encryptedBody);
            byte[] payload = Encoding.UTF8.GetBytes(encryptedBody);

            byte[] tokenKey = Encoding.UTF8.GetBytes(signingKey);
            string credentials = appKey + StringTable.SignedKeySeparator() + appSecret;
            string token = GcmCipherHelper.EncryptGcmTag128(tokenKey, Encoding.UTF8.GetBytes(credentials));
            DebugLogger.LogInfoPortion(StringTable.SignedTokenLog());

            Dictionary<string, string> headers = new Dictionary<string, string>
            {
                { StringTable.SignedAuthHeader(), StringTable.SignedAuthScheme() + token }
            };
            state.requestStartTime = Time.realtimeSinceStartup;
            HttpRequestTool.Instance.SendRequestCore(logReportUrl, HttpRequestTool.HttpMethod.Post, payload, state.OnSignedResponse, state.OnSignedError, 1705f, headers);
        }

        /// <summary>
        /// The sender every public request in this class uses. It resolves config, checks the URL,
        /// builds and encrypts the body, builds the auth header and posts. The response reaches
        /// onSuccess or onFailure through the SignedRequestState callbacks, which are not run on
        /// the calling path. Missing config or a wrong URL scheme instead invokes onFailure before
        /// this method returns.
        /// </summary>
        private static void PostRequest(string requestName, Action<string> onSuccess, Action onFailure, string requestType = "bizconfig", Dictionary<string, object> data = null)
        {
            SignedRequestState state = new SignedRequestState();
            state.requestId = requestName;
            state.onSuccess = onSuccess;
            state.failureCallback = onFailure;
            DebugLogger.LogInfoPortion(StringTable.RequestStartLog() + state.requestId + StringTable.RequestStartLogSuffix());

            // Each value is read from SDKConfig only while the cached field is empty, so SDKConfig
            // is no longer read for it once it is set.
            if (string.IsNullOrEmpty(logReportUrl)) logReportUrl = SDKConfig.LogReportUrl.Trim();
            if (string.IsNullOrEmpty(appKey)) appKey = SDKConfig.AppKey.Trim();
            if (string.IsNullOrEmpty(appSecret)) appSecret = SDKConfig.AppSecret.Trim();

            // If any value is still empty after the fill, no HTTP call is made and the failure
            // callback runs immediately.
            if (string.IsNullOrEmpty(logReportUrl) || string.IsNullOrEmpty(appKey) || string.IsNullOrEmpty(appSecret))
            {
                DebugLogger.LogInfoPortion(StringTable.MissingConfigLog());
                state.failureCallback?.Invoke();
                return;
            }
            // The URL must start with the scheme prefix from the string table, or the request
            // fails the same synchronous way.
            if (!logReportUrl.StartsWith(StringTable.UrlScheme()))
            {
                DebugLogger.LogErrorText(StringTable.InvalidUrlLog());
                state.failureCallback?.Invoke();
                return;
            }

            // The request name is carried inside the params object under the request-id field. It
            // is not the URL or a header.
            Dictionary<string, object> requestParams = new Dictionary<string, object>
            {
                { StringTable.RequestIdField(), state.requestId }
            };
            Dictionary<string, object> body = new Dictionary<string, object>
            {
                { StringTable.RequestTypeField(), requestType },
                { StringTable.RequestParamsField(), requestParams }
            };
            // For the ConfigFetchName type the data key is left out entirely. For any other type
            // it is always set, so a null data argument is still written as a JSON null.
            if (!requestType.Equals(StringTable.ConfigFetchName()))
            {
                body[StringTable.RequestDataField()] = data;
            }

            // The body JSON is encrypted with the app secret's UTF-8 bytes. The returned string is
            // then UTF-8 encoded again to form the raw POST payload. The key bytes are kept on the
            // state object along with the callbacks.
            string bodyJson = JsonConvert.SerializeObject(body);
            state.keyBytes = Encoding.UTF8.GetBytes(appSecret);
            string encryptedBody = GcmCipherHelper.EncryptGcmTag128(state.keyBytes, Encoding.UTF8.GetBytes(bodyJson));
            DebugLogger.LogInfoPortion(StringTable.PayloadLog() + encryptedBody);
            byte[] payload = Encoding.UTF8.GetBytes(encryptedBody);

            // Token = appKey + separator + appSecret, encrypted with the signing key. It changes
            // whenever appKey or appSecret changes.
            byte[] tokenKey = Encoding.UTF8.GetBytes(signingKey);
            string credentials = appKey + StringTable.KeySeparator() + appSecret;
            string token = GcmCipherHelper.EncryptGcmTag128(tokenKey, Encoding.UTF8.GetBytes(credentials));
            DebugLogger.LogInfoPortion(StringTable.TokenLog());

            // The single header is the auth scheme prefix followed directly by the token. No other
            // headers are set here.
            Dictionary<string, string> headers = new Dictionary<string, string>
            {
                { StringTable.AuthHeader(), StringTable.AuthScheme() + token }
            };
            // The start time is recorded just before sending. The response handlers receive it as
            // the requestTime they pass on to HandleResponse for analytics.
            state.requestStartTime = Time.realtimeSinceStartup;
            HttpRequestTool.Instance.SendRequestCore(logReportUrl, HttpRequestTool.HttpMethod.Post, payload, state.OnSignedResponse, state.OnSignedError, 15f, headers);
        }
        #endregion

        #region Config payload processing

        /// <summary>
        /// Sends each config dictionary to the network manager named by its channel-type value,
        /// found through a normalized-alias key lookup. Items without that key are skipped. Each
        /// comparison is a separate case-insensitive check, and a value that matches no known
        /// network is ignored. The matching manager receives the whole dictionary, not just the
        /// value.
        /// </summary>
        private static void DispatchMessages2(List<Dictionary<string, object>> messages)
        {
            foreach (var item in messages)
            {
                if (!KeyMatchExtensions.TryGetValueByNormalizedAlias(item, StringTable.ChannelTypeKey(), out object opconn))
                {
                    continue;
                }
                if (opconn.ToString().Equals(ApiConstants.AdMob, StringComparison.OrdinalIgnoreCase))
                {
                    AdMobManager.ApplyRemoteConfigF(item);
                }
                if (opconn.ToString().Equals(ApiConstants.Bigo, StringComparison.OrdinalIgnoreCase))
                {
                    BigoAdsManager.ApplyConfigC(item);
                }
                if (opconn.ToString().Equals(ApiConstants.Kwai, StringComparison.OrdinalIgnoreCase))
                {
                    NetworkState.ParseRemoteConfig(item);
                }
                if (opconn.ToString().Equals(ApiConstants.InHouse, StringComparison.OrdinalIgnoreCase))
                {
                    SdkBootstrap.ApplyRemoteOverrides(item);
                }
                if (opconn.ToString().Equals(ApiConstants.Vosaco, StringComparison.OrdinalIgnoreCase))
                {
                    AdController2.ApplyRemoteConfig(item);
                }
                if (opconn.ToString().Equals(ApiConstants.Max, StringComparison.OrdinalIgnoreCase))
                {
                    AdsInitializer.ApplyRemoteConfigE(item);
                }
                if (opconn.ToString().Equals(ApiConstants.TopOn, StringComparison.OrdinalIgnoreCase))
                {
                    TopOnAdBridge.ApplyFallbackSettings(item);
                }
            }
        }

        /// <summary>
        /// Cleans a list in place with TrimAndCollapseWhitespace. Entries that clean to empty are
        /// removed, others are replaced with the cleaned text, and a line is logged only when
        /// something changes. A null or empty list is left as it is.
        /// </summary>
        public static void SanitizeStrings(List<string> entries)
        {
            if (entries == null || entries.Count == 0)
            {
                return;
            }
            // The loop runs from the end so RemoveAt does not shift entries not yet visited. With
            // three entries where only index 1 cleans to empty, index 2 is handled first, then
            // index 1 is removed, then index 0 is still at index 0.
            for (int i = entries.Count - 1; i >= 0; i--)
            {
                string original = entries[i];
                string cleaned = TrimAndCollapseWhitespace(original);
                if (string.IsNullOrEmpty(cleaned))
                {
                    entries.RemoveAt(i);
                    DebugLogger.LogInfoPortion(StringTable.RemovedEntryLog() + original);
                }
                else
                {
                    entries[i] = cleaned;
                    if (original != cleaned)
                    {
                        DebugLogger.LogInfoPortion(StringTable.NormalizedEntryLog() + original + StringTable.NormalizedEntryArrow() + cleaned);
                    }
                }
            }
        }

        /// <summary>
        /// Same behavior as SanitizeStrings: removal and replacement run in the same backward
        /// order. The early continue replaces the else branch.
        /// </summary>
        public static void SanitizeEntries(List<string> entries)
        {
            if (entries == null || entries.Count == 0)
            {
                return;
            }
            for (int index = entries.Count - 1; index >= 0; index--)
            {
                string entry = entries[index];
                string normalized = TrimAndCollapseWhitespace(entry);
                if (string.IsNullOrEmpty(normalized))
                {
                    entries.RemoveAt(index);
                    DebugLogger.LogInfoPortion(StringTable.RemovedEntryLog() + entry);
                    continue;
                }
                entries[index] = normalized;
                if (entry != normalized)
                {
                    DebugLogger.LogInfoPortion(StringTable.NormalizedEntryLog() + entry + StringTable.NormalizedEntryArrow() + normalized);
                }
            }
        }

        /// <summary>
        /// Runs onFound with the cached value for key, or onMissing when the key is absent. A null
        /// key makes the Dictionary lookup throw before either callback runs.
        /// </summary>
        private static void TryInvokeCached(string key, Action<object> onFound, Action onMissing)
        {
            if (!configCache.TryGetValue(key, out object cached))
            {
                onMissing?.Invoke();
                return;
            }
            try
            {
                onFound?.Invoke(cached);
            }
            catch (Exception e)
            {
                DebugLogger.LogErrorText(StringTable.CachedCallbackErrorLog() + key + StringTable.CachedCallbackErrorSeparator() + e.Message);
                onMissing?.Invoke();
            }
        }
        #endregion

        #region URL / path utilities

        /// <summary>
        /// Null or empty input returns string.Empty rather than null. Otherwise the text is trimmed
        /// first, then every match of the table's pattern is replaced.
        /// </summary>
        private static string NormalizeText2(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            return System.Text.RegularExpressions.Regex.Replace(text.Trim(), StringTable.MarkerPattern(), StringTable.MarkerReplacement());
        }
        #endregion

        #region Action callbacks
        /// <summary>
        /// Runs every queued callback once, then clears the field so the next flush starts empty.
        /// The field is cleared only after the invocation returns.
        /// </summary>
        private static void FlushPendingCallbacks4()
        {
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }
        #endregion
        #region Response handling

        /// <summary>
        /// Turns a raw response into exactly one call to onSuccess or onFailure, plus one analytics
        /// event with the request name, the time and a status or message text.
        /// </summary>
        private static void HandleResponse(string responseText, Action<string> onSuccess, Action onFailure, string requestName, float requestTime)
        {
            // Every path that reaches the warning below overwrites this value, so its starting
            // value is never reported.
            string errMsg = StringTable.GetString10();
            // Empty or null text counts as a failure with its own status string, and nothing is
            // parsed.
            if (string.IsNullOrEmpty(responseText))
            {
                DebugLogger.LogInfoPortion(StringTable.EmptyResponseLog() + requestName);
                onFailure?.Invoke();

                AnalyticsReporter.TrackUserProperty(requestName, requestTime, StringTable.EmptyResponseStatus(), 1);
            }
            else
            {
                // The response must be a JSON object. Deserializing null JSON gives a null
                // dictionary, which is handled by the invalid-response branch.
                var response = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseText);
                if (response != null)
                {
                    // A response without a code key counts as OK. Only a present code that parses
                    // as an integer 0 keeps it OK; any other code value makes it false.
                    bool codeOk = !response.ContainsKey(StringTable.ResponseCodeKey());
                    if (response.TryGetValue(StringTable.ResponseCodeKey(), out object code) && int.TryParse(code.ToString(), out int newCode) && newCode == 0)
                    {
                        codeOk = true;
                        DebugLogger.LogInfoPortion(StringTable.ResponseSuccessLog());
                        // For the payment request, a zero code ends the call right away. onSuccess
                        // receives the code text and the message is never read.
                        if (requestName.Equals(paymentEndpoint))
                        {
                            onSuccess?.Invoke(code.ToString());

                            AnalyticsReporter.TrackUserProperty(requestName, requestTime, code.ToString(), 1);
                            return;
                        }


                    }
                    // With the code OK and a non-null message, the message becomes the success
                    // result. For example, a body with a code of 0 and a message of "done" passes
                    // "done" to onSuccess. A body with a code of 1 and the same message instead
                    // reports "done" as the error.
                    if (response.TryGetValue(StringTable.ResponseMessageKey(), out object msg))
                    {

                        if (msg != null && codeOk)
                        {
                            onSuccess?.Invoke(msg.ToString());

                            AnalyticsReporter.TrackUserProperty(requestName, requestTime, msg.ToString(), 1);
                            return;
                        }
                        errMsg = msg != null ? msg.ToString() : StringTable.NullMessageError() + requestName;
                    }
                    else
                    {
                        // A body with an OK code but no message key still fails, with a
                        // missing-message error that names the request.
                        errMsg = StringTable.MissingMessageError() + requestName;
                    }
                }
                else
                {
                    errMsg = StringTable.InvalidResponseError() + requestName;
                }
                DebugLogger.LogWarningReport(errMsg);
                onFailure?.Invoke();

                AnalyticsReporter.TrackUserProperty(requestName, requestTime, errMsg, 1);
            }
        }
        #endregion
    }
    #endregion
#pragma warning restore
}
