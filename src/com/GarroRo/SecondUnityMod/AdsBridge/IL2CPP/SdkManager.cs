/*
 * Drives the startup of an ad SDK. It posts keyed requests and routes each reply into shared
 * static state: the channel list and flag values on currentConfig, a keyed parameter cache, and
 * several multicast delegates. SendSignedRequest2 encrypts its JSON body with the app secret and
 * puts a signature in a header. HandleAdResponse unpacks a reply into either the success callback
 * or the failure callback. Config replies fill currentConfig and then call FinishInitialization2.
 * The completion methods mark the SDK ready under syncLock, notify listeners and run the one-shot
 * onReady callback. Device reports are guarded by initStarted and the first pending-callback flush
 * by cacheRestored, so each runs only once, and ResetSession4 and ResetState2 clear the ready
 * flags before fetching again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Strings;
using UnityEngine;
using UnityTimer;

namespace AdSdk
{
    public partial class SdkManager
    {
        /// <summary>
        /// 初始化SDK
        /// </summary>
        public static void Initialize()
        {
            // Starts the ad-source fetch. A reply goes to ParseAdSource and a failure only reaches
            // OnStartFailed, which logs a warning and retries nothing.
            PostRequest(stringConfigKey, new Action<string>(ParseAdSource), new Action(OnStartFailed), StringTable.yIQfL00K(), null);
        }

        /// <summary>
        /// On failure the config step is skipped, but FinishInitialization2 still runs, so startup
        /// completes using whatever currentConfig already holds.
        /// </summary>
        private static void OnInitFailure()
        {
            DebugLogger.LogWarningReport(StringTable.SQol6bXU());
            FinishInitialization2();
        }

        /// <summary>
        /// On success the cached config is processed through ProcessConfigCache instead of
        /// finishing at once.
        /// </summary>
        private static void OnInitSuccess()
        {
            DebugLogger.LogInfoPortion(StringTable.de2RTGAM());
            ProcessConfigCache();
        }

        /// <summary>
        /// Only logs. Nothing is retried and no completion path is triggered from here.
        /// </summary>
        private static void OnStartFailed()
        {
            DebugLogger.LogWarningReport(StringTable.ZFrj0iAW());
        }

        private static void OnInitSuccessRetry()
        {
            DebugLogger.LogInfoPortion(StringTable.de2RTGAM());
            ProcessConfigCache();
        }

        /// <summary>
        /// Looks up key in configCache and hands the stored value to onSuccess. A missing key calls
        /// onError and never calls onSuccess. If onSuccess throws, the exception is logged with the
        /// key and onError is then called, so both callbacks can run for one lookup. Either
        /// callback may be null.
        /// </summary>
        private static void InvokeParameterOrFallback(string key, Action<object> onSuccess, Action onError)
        {
            if (!configCache.TryGetValue(key, out var value))
            {
                onError?.Invoke();
                return;
            }
            try
            {
                onSuccess?.Invoke(value);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(StringTable.NWOvlHKQ() + key + StringTable.OKkk8kBp() + ex.Message);
                onError?.Invoke();
            }
        }

        /// <summary>
        /// The success and failure delegates are created once and kept in CallbackCache fields by
        /// the null-coalescing assignment. Every call after the first reuses the same delegate
        /// instances.
        /// </summary>
        private static void LoadBootstrapConfig()
        {
            PostRequest(settingsKey,
                CallbackCache.CachedStringHandlerB ?? (CallbackCache.CachedStringHandlerB = new Action<string>(CallbackCache.Instance.ApplyStringResult)),
                CallbackCache.CachedVoidHandlerB ?? (CallbackCache.CachedVoidHandlerB = new Action(CallbackCache.Instance.LogHint)),
                StringTable.yIQfL00K(), null);
        }

        /// <summary>
        /// Wraps the caller's callback in an AccountRequest so that both the success and failure
        /// handlers of the request can report back to it.
        /// </summary>
        public static void RegisterUser(Action<bool, string> callback)
        {
            AccountRequest request = new AccountRequest();
            request.handler = callback;
            Dictionary<string, object> body = new Dictionary<string, object>
            {
                { StringTable.gCObQQcl(), MobileData.FallbackTextB }
            };
            // The request body is serialized here only to log it; PostRequest receives the
            // dictionary itself.
            DebugLogger.LogInfoPortion(StringTable.pRHa91L6() + JsonConvert.SerializeObject(body));
            // loginEndpoint is passed as both the request key and the request name.
            PostRequest(loginEndpoint, new Action<string>(request.PassWithMessage4), new Action(request.FailWithReason4), loginEndpoint, body);
        }

        /// <summary>
        /// The caller's callback is reached only through holder.OnConfigText. The failure path uses
        /// a shared cached handler that does not receive the callback, so a failed fetch never
        /// invokes it from here.
        /// </summary>
        public static void FetchConfig(Action<Dictionary<string, object>> callback)
        {
            ConfigCallbackHolder holder = new ConfigCallbackHolder();
            holder.callback = callback;
            PostRequest(DictionaryListKey, new Action<string>(holder.OnConfigText),
                CallbackCache.CachedRetryHandler ?? (CallbackCache.CachedRetryHandler = new Action(CallbackCache.Instance.LogPrimaryStatus)),
                StringTable.NAhmY43q(), null);
        }

        /// <summary>
        /// Matches OnInitFailure: logs and finishes initialization without the remote config.
        /// </summary>
        private static void OnInitFailureRetry()
        {
            DebugLogger.LogWarningReport(StringTable.SQol6bXU());
            FinishInitialization2();
        }

        /// <summary>
        /// 处理配置数据,处理渠道列表
        /// </summary>
        /// <param name="config">配置数据</param>
        private static void ApplyConfigResponse(string config)
        {

            // The raw config is logged before the empty check, so an empty reply also shows up in
            // the log.
            DebugLogger.LogInfoPortion(StringTable.nLcBQjJJ() + config);

            // An empty reply returns without calling FinishInitialization2, so completion on this
            // path depends on some other caller.
            if (string.IsNullOrEmpty(config))
            {
                DebugLogger.LogWarningReport(StringTable.pRwn6PqN());

                return;
            }

            try
            {

                JObject root = JObject.Parse(config);


                // A channels field that holds an array becomes the list as it is. Any other token
                // type becomes a one-element list of its string form, e.g. "abc" becomes ["abc"].
                // A missing field leaves the existing Channels unchanged.
                JToken channelsToken = root[StringTable.umaM9_Hl()];
                if (channelsToken != null)
                {
                    currentConfig.Channels = (channelsToken.Type == JTokenType.Array) ?
                        channelsToken.ToObject<List<string>>() :
                        new List<string> { channelsToken.ToString() };
                }


                JToken autoInitToken = root[StringTable.plTPdbRS()];
                if (autoInitToken != null)
                {
                    // ToObject<int> throws on a value that cannot convert to an int. That throw is
                    // caught below, and the fields assigned before it keep their new values.
                    currentConfig.MeditationAutoInit = autoInitToken.ToObject<int>();
                }


                JToken afCallbackToken = root[StringTable.c52AUHrw()];
                if (afCallbackToken != null)
                {
                    currentConfig.MustAfCallback = afCallbackToken.ToObject<int>();
                }


                if (currentConfig != null && currentConfig.Channels != null)
                {
                    DebugLogger.LogInfoPortion(StringTable.PN0utpqH());
                    foreach (var channel in currentConfig.Channels)
                    {
                        DebugLogger.LogInfoPortion(StringTable.OybYwSXO() + channel);
                    }
                    DebugLogger.LogInfoPortion(string.Format(StringTable.PYBa817k(), currentConfig.MeditationAutoInit));
                    DebugLogger.LogInfoPortion(string.Format(StringTable.AG0J8bsG(), currentConfig.MustAfCallback));
                }
                else
                {
                    DebugLogger.LogErrorText(StringTable.cla());
                }
            }
            catch (Exception ex)
            {
                DebugLogger.LogWarningReport(StringTable.nhwh0RuJ() + ex.Message);
            }

            // Runs after both success and caught failure, so a malformed body still completes
            // initialization with a partly updated currentConfig.
            FinishInitialization2();
        }

        /// <summary>
        /// 处理广告数据
        /// </summary>
        /// <param name="jsonData">广告数据</param>
        private static void ParseAdSourceResponse(string jsonData)
        {
            // Empty input only logs a warning. Listeners are not notified.
            if (string.IsNullOrEmpty(jsonData))
            {
                DebugLogger.LogWarningReport(StringTable.AI_zkvhG());

                return;
            }
            try
            {

                // A null result from LoadAdSource is dropped quietly. Exceptions thrown by
                // AdSourceLoaded listeners are also caught and logged as parse warnings below.
                AdSourceData adSourceData = AdSourceLoader.LoadAdSource(jsonData);
                if (adSourceData != null)
                {
                    AdSourceLoaded?.Invoke(adSourceData);
                }
            }
            catch (Exception ex)
            {
                DebugLogger.LogWarningReport(StringTable.XMkgl2SN() + ex.Message);
            }
        }

        /// <summary>
        /// Turns a raw server reply into exactly one call to onSuccess or onError. Every path
        /// except a JSON parse failure also reports requestName, elapsed and an outcome string to
        /// AnalyticsReporter. A response that is not valid JSON makes DeserializeObject throw, and
        /// this method does not catch that.
        /// </summary>
        private static void HandleAdResponse(string response, Action<string> onSuccess, Action onError, string requestName, float elapsed)
        {
            // Default message. It is replaced by a more specific one on every failure path below.
            string message = StringTable.PkTKl88L();

            // A null or empty response fails at once and is tracked with a fixed outcome label
            // instead of a message.
            if (string.IsNullOrEmpty(response))
            {
                DebugLogger.LogInfoPortion(StringTable.EKIzkNiD() + requestName);
                onError?.Invoke();

                AnalyticsReporter.TrackUserProperty(requestName, elapsed, StringTable.yqeplKB_(), 1);
                return;
            }
            Dictionary<string, object> result = JsonConvert.DeserializeObject<Dictionary<string, object>>(response);
            if (result != null)
            {
                object codeValue;
                int code;
                // The code value is read through ToString and int.TryParse, so both a JSON number
                // 0 and the string "0" count as zero.
                if (result.TryGetValue(StringTable.cjn(), out codeValue) && int.TryParse(codeValue.ToString(), out code) && code == 0)
                {


                    DebugLogger.LogInfoPortion(StringTable.UdDVlOgo());

                    // Only the payment endpoint succeeds on the code alone, with the code text as
                    // its result, e.g. "0". Every other request name falls through to the data
                    // field check even when the code is zero.
                    if (requestName.Equals(paymentEndpoint))
                    {
                        onSuccess?.Invoke(codeValue.ToString());
                        AnalyticsReporter.TrackUserProperty(requestName, elapsed, codeValue.ToString(), 1);
                        return;
                    }
                }

                // The data field is checked whatever the code value is, so a reply with a non-zero
                // or missing code still succeeds if it carries a non-null data field.
                if (result.TryGetValue(StringTable.e4DqdBGl(), out var data))
                {
                    if (data != null)
                    {
                        // The data is passed on as its ToString form, so nested objects arrive as
                        // JSON text.
                        onSuccess?.Invoke(data.ToString());
                        AnalyticsReporter.TrackUserProperty(requestName, elapsed, data.ToString(), 1);
                        return;
                    }
                    else
                    {
                        // The data key is present but null.
                        message = StringTable.cjo() + requestName;
                    }
                }
                else
                {
                    // The data key is absent.
                    message = StringTable.ezgw40SZ() + requestName;
                }
            }
            else
            {
                // The response parsed to JSON null.
                message = StringTable.cjp() + requestName;
            }

            DebugLogger.LogWarningReport(message);
            onError?.Invoke();
            AnalyticsReporter.TrackUserProperty(requestName, elapsed, message, 1);
        }

        /// <summary>
        /// 移除SDK初始化完成回调
        /// </summary>
        /// <param name="callback">回调函数</param>
        public static void RemoveReadyListener(Action callback)
        {
            // Removes callback from InitCompleted without a lock. The new delegate list is built
            // from a snapshot and swapped in only if the field still holds that snapshot; if
            // another thread changed it in between, the loop repeats with the newer value.
            // Removing a callback that was never added leaves the list unchanged.
            Action current, previous;
            current = InitCompleted;
            do
            {
                previous = current;

                Action updated = (Action)Delegate.Remove(previous, callback);
                current = System.Threading.Interlocked.CompareExchange(ref InitCompleted, updated, previous);
            } while ((object)current != previous);
        }

        /// <summary>
        /// Reads the list field of a channel-config reply and dispatches each entry. The raw JSON
        /// is saved to PlayerPrefs under cacheKey only after DispatchConfigItems succeeds.
        /// </summary>
        private static void HandleChannelListResponse(string json)
        {
            Dictionary<string, object> data = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            if (data != null && data.TryGetValue(StringTable.JMGqjS1X(), out var listValue))
            {
                DebugLogger.LogInfoPortion(string.Format(StringTable.lzI755yH(), listValue));
                // The value arrives as a JToken because Json.NET deserializes nested JSON into
                // JToken types when the target is object.
                var items = ((JToken)listValue).ToObject<List<Dictionary<string, object>>>();
                if (items != null)
                {
                    try
                    {

                        DispatchConfigItems(items);
                        // 立即处理已注册的回调
                        pendingCallbacks?.Invoke();
                        pendingCallbacks = null; // 清空已执行的回调
                        // The cache is written only after dispatch and the pending callbacks
                        // finish without throwing. A failing dispatch leaves the previous cached
                        // copy in place.
                        PlayerPrefs.SetString(cacheKey, json);
                    }
                    catch (Exception ex)
                    {
                        DebugLogger.LogErrorText(string.Format(StringTable.zSX23Tec(), ex));
                    }
                }
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.AkM1_puF());
            }
            // FlushPendingCallbacks2 runs on the first reply handled here, whether or not the list
            // was found or dispatched. Later replies skip it.
            if (!cacheRestored)
            {
                cacheRestored = true;
                FlushPendingCallbacks2();
            }
        }

        /// <summary>
        /// Same compare-and-swap removal loop as RemoveReadyListener, applied to AdConfigReceived.
        /// </summary>
        public static void RemoveConfigListener(Action<SdkOptions> callback)
        {
            Action<SdkOptions> current, previous;
            current = AdConfigReceived;
            do
            {
                previous = current;

                Action<SdkOptions> updated = (Action<SdkOptions>)Delegate.Remove(previous, callback);
                current = System.Threading.Interlocked.CompareExchange(ref AdConfigReceived, updated, previous);
            } while ((object)current != previous);
        }

        /// <summary>
        /// Finishes initialization under syncLock. Listeners, the onReady handoff and the choice of
        /// follow-up step therefore run without interleaving with another caller that takes the
        /// same lock.
        /// </summary>
        private static void CompleteInitialization()
        {
            lock (syncLock)
            {
                isReady = true;
                // Channels are sanitized before AdConfigReceived fires, so listeners see the
                // cleaned list. A null config passes null here.
                SanitizeStrings(currentConfig?.Channels);

                AdConfigReceived?.Invoke(currentConfig);
                // onReady is one-shot: it is invoked and then cleared, so a second completion does
                // not call it again.
                if (onReady != null)
                {
                    DebugLogger.LogInfoPortion(StringTable.D3b6vJgm());
                    onReady();
                    onReady = null;
                }

                // With a non-empty channel list, neither follow-up step runs. With an empty or
                // missing list, MustAfCallback decides: 0 calls CompleteInit and then still runs
                // DoNothing, 1 runs neither, and any other value runs only DoNothing. A null
                // currentConfig gives a null flag, which is not 1, so DoNothing runs.
                bool runDefault = true;

                if (currentConfig?.Channels != null && currentConfig.Channels.Count > 0)
                {
                    runDefault = false;
                }
                else
                {
                    int? mustAfCallback = currentConfig?.MustAfCallback;
                    if (mustAfCallback == 0)
                    {
                        DebugLogger.LogInfoPortion(StringTable.vfAis6Wy());
                        CompleteInit();
                    }
                    else
                    {
                        runDefault = mustAfCallback != 1;
                    }
                }

                if (runDefault)
                {
                    DoNothing();
                }

            }
        }

        /// <summary>
        /// 添加广告源数据请求成功的全局回调
        /// </summary>
        public static void AddAdSourceListener2(Action<AdSourceData> callback)
        {
            // Adds callback to AdSourceLoaded with the same lock-free compare-and-swap retry used
            // by the removal methods. A null callback leaves the list unchanged.
            Action<AdSourceData> current, previous;
            current = AdSourceLoaded;
            do
            {
                previous = current;

                Action<AdSourceData> updated = (Action<AdSourceData>)Delegate.Combine(previous, callback);
                current = System.Threading.Interlocked.CompareExchange(ref AdSourceLoaded, updated, previous);
            } while ((object)current != previous);
        }

        /// <summary>
        /// Sends device identifiers once. initStarted is set before the request and is not reset on
        /// failure, so later calls, including SendDeviceInfo, which shares the flag, only log and
        /// return.
        /// </summary>
        private static void ReportDeviceInfo3()
        {


            if (initStarted)
            {
                DebugLogger.LogInfoPortion(StringTable.g6jMpSH6());
                return;
            }
            initStarted = true;

            string storedId = MobileData.InitializeStoredId();
            string idfa = IosIdentifiers.ReadIdfa();
            string idfv = IosIdentifiers.FetchIdfv();
            DebugLogger.LogInfoPortion(StringTable.cjt() + idfa);
            DebugLogger.LogInfoPortion(StringTable.iMDAxEli() + idfv);


            // The body carries the stored id, the IDFA, the IDFV, the app version, FallbackTextB
            // and the analytics campaign and tracking ids. Each value is read at call time.
            Dictionary<string, object> body = new()
        {
            { StringTable.cju(), storedId },
            { StringTable.cjv(), idfa },
            { StringTable.A7OJ8PWZ(), idfv },
            { StringTable.ZvapFX1b(), Application.version },
            { StringTable.qjddGvVZ(), MobileData.FallbackTextB },
            { StringTable.H0xvjwqa(), AnalyticsReporter.CampaignId },
            { StringTable.NLH_scou(), AnalyticsReporter.TrackingId }
        };

            DebugLogger.LogInfoPortion(StringTable.FDXXSTDI() + JsonConvert.SerializeObject(body) + StringTable.XvfCCwwV());

            // A reply goes to ApplyConfigResponse2. A failure goes to ReloadConfigFallback.
            PostRequest(StringTable.RpnGP4SX(), new Action<string>(ApplyConfigResponse2), new Action(ReloadConfigFallback), StringTable.ozd0ZqzJ(), body);
        }

        /// <summary>
        /// Forwards to FetchVariables2 with the same callback.
        /// </summary>
        public static void RequestUserInfo(Action<Dictionary<string, object>> callback)
        {
            FetchVariables2(callback);
        }

        /// <summary>
        /// Adds callback to AdConfigReceived with the same compare-and-swap loop. Listeners added
        /// after completion are not called for the earlier completion.
        /// </summary>
        public static void AddConfigListener(Action<SdkOptions> callback)
        {
            Action<SdkOptions> current, previous;
            current = AdConfigReceived;
            do
            {
                previous = current;

                Action<SdkOptions> updated = (Action<SdkOptions>)Delegate.Combine(previous, callback);
                current = System.Threading.Interlocked.CompareExchange(ref AdConfigReceived, updated, previous);
            } while ((object)current != previous);
        }

        /// <summary>
        /// 处理广告数据
        /// </summary>
        /// <param name="jsonData">广告数据</param>
        private static void ParseAdSourceData(string jsonData)
        {
            // Same steps as ParseAdSourceResponse: empty input only warns, and listener exceptions
            // are caught and logged.
            if (string.IsNullOrEmpty(jsonData))
            {
                DebugLogger.LogWarningReport(StringTable.AI_zkvhG());

                return;
            }
            try
            {

                AdSourceData adSourceData = AdSourceLoader.LoadAdSource(jsonData);
                if (adSourceData != null)
                {
                    AdSourceLoaded?.Invoke(adSourceData);
                }
            }
            catch (Exception ex)
            {
                DebugLogger.LogWarningReport(StringTable.XMkgl2SN() + ex.Message);
            }
        }

        /// <summary>
        /// 移除SDK初始化完成回调
        /// </summary>
        /// <param name="callback">回调函数</param>
        public static void RemoveReadyHandler4(Action callback)
        {
            // Same compare-and-swap removal on InitCompleted as RemoveReadyListener.
            Action current, previous;
            current = InitCompleted;
            do
            {
                previous = current;

                Action updated = (Action)Delegate.Remove(previous, callback);
                current = System.Threading.Interlocked.CompareExchange(ref InitCompleted, updated, previous);
            } while ((object)current != previous);
        }

        /// <summary>
        /// Clears isReady and autoInitStarted before the new request goes out, so code reading them
        /// while it is in flight sees the SDK as not ready.
        /// </summary>
        public static void ResetSession4()
        {
            isReady = false;
            autoInitStarted = false;

            PostRequest(configRequestKey, new Action<string>(ParseChannelConfigText), new Action(HandleSessionFailure), StringTable.CBnrKiCJ(), null);
        }

        /// <summary>
        /// Uses lazily cached delegates from CallbackCache, like LoadBootstrapConfig, for a
        /// different request key.
        /// </summary>
        public static void LoadEndpointConfig()
        {
            PostRequest(FetchRequestName,
                CallbackCache.CachedStringHandlerC ?? (CallbackCache.CachedStringHandlerC = new Action<string>(CallbackCache.Instance.ApplyFloatSetting5)),
                CallbackCache.CachedVoidHandlerD ?? (CallbackCache.CachedVoidHandlerD = new Action(CallbackCache.Instance.LogLoadError)),
                StringTable.yIQfL00K(), null);
        }

        public static void SetPendingIdentifier(string identifier, Action<bool, string> callback)
        {
            // A null or empty identifier is rejected by calling the callback with false right
            // away. Nothing is stored in that case.
            if (string.IsNullOrEmpty(identifier))
            {
                callback?.Invoke(false, StringTable.g61RSC3n());
                DebugLogger.LogErrorText(StringTable.GeEopHf5());
                return;
            }
            // Both values are only stored here. The callback is not invoked on success from this
            // method.
            ActiveKey = identifier;
            initCallback = callback;
        }

        /// <summary>
        /// Matches ReportDeviceInfo3 with its own string keys. Because both share initStarted, only
        /// the first of the two to run sends anything.
        /// </summary>
        private static void SendDeviceInfo()
        {


            if (initStarted)
            {
                DebugLogger.LogInfoPortion(StringTable.ekjIlBLb());
                return;
            }
            initStarted = true;

            string storedId = MobileData.InitializeStoredId();
            string idfa = IosIdentifiers.ReadIdfa();
            string idfv = IosIdentifiers.FetchIdfv();
            DebugLogger.LogInfoPortion(StringTable.g065QrdO() + idfa);
            DebugLogger.LogInfoPortion(StringTable.rhIhaadp() + idfv);


            Dictionary<string, object> body = new()
        {
            { StringTable.nnBuT1fh(), storedId },
            { StringTable.cjf(), idfa },
            { StringTable.x1F09Kbp(), idfv },
            { StringTable.CachedString398(), Application.version },
            { StringTable.GetString695(), MobileData.FallbackTextB },
            { StringTable.YHiwzjj7(), AnalyticsReporter.CampaignId },
            { StringTable.MRfiOI0E(), AnalyticsReporter.TrackingId }
        };

            DebugLogger.LogInfoPortion(StringTable.q0guOICy() + JsonConvert.SerializeObject(body) + StringTable.cjg());

            PostRequest(StringTable.cjh(), new Action<string>(ApplyConfigResponse2), new Action(ReloadConfigFallback), StringTable.SrvCP56c(), body);
        }

        /// <summary>
        /// Adds to AdConfigReceived, the same as AddConfigListener.
        /// </summary>
        public static void AddConfigHandler(Action<SdkOptions> callback)
        {
            Action<SdkOptions> current, previous;
            current = AdConfigReceived;
            do
            {
                previous = current;

                Action<SdkOptions> updated = (Action<SdkOptions>)Delegate.Combine(previous, callback);
                current = System.Threading.Interlocked.CompareExchange(ref AdConfigReceived, updated, previous);
            } while ((object)current != previous);
        }

        /// <summary>
        /// 处理配置数据,处理渠道列表
        /// </summary>
        /// <param name="config">配置数据</param>
        private static void ParseConfigResponse2(string config)
        {

            // Parses a config reply into currentConfig and then finishes initialization. It reads
            // the same three settings as ApplyConfigResponse under separate keys, and an empty
            // reply likewise returns without finishing.
            DebugLogger.LogInfoPortion(StringTable.KLlH8PNR() + config);

            if (string.IsNullOrEmpty(config))
            {
                DebugLogger.LogWarningReport(StringTable.FYML3e5F());

                return;
            }

            try
            {

                JObject root = JObject.Parse(config);


                // An array of channels is taken as it is, and a scalar becomes a one-element list.
                JToken channelsToken = root[StringTable.YHiwzjj7()];
                if (channelsToken != null)
                {
                    currentConfig.Channels = (channelsToken.Type == JTokenType.Array) ?
                        channelsToken.ToObject<List<string>>() :
                        new List<string> { channelsToken.ToString() };
                }


                JToken autoInitToken = root[StringTable.cka()];
                if (autoInitToken != null)
                {
                    currentConfig.MeditationAutoInit = autoInitToken.ToObject<int>();
                }


                JToken afCallbackToken = root[StringTable.MqcTDC6X()];
                if (afCallbackToken != null)
                {
                    currentConfig.MustAfCallback = afCallbackToken.ToObject<int>();
                }


                if (currentConfig != null && currentConfig.Channels != null)
                {
                    DebugLogger.LogInfoPortion(StringTable.slhMBfwA());
                    foreach (var channel in currentConfig.Channels)
                    {
                        DebugLogger.LogInfoPortion(StringTable.wZ_Xqkhe() + channel);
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

            // Runs after a caught parse failure too, so completion proceeds with whatever fields
            // were already set.
            FinishInitialization2();
        }

        /// <summary>
        /// Removes from InitCompleted2, not InitCompleted, using the same compare-and-swap loop.
        /// </summary>
        public static void RemoveErrorListener2(Action callback)
        {
            Action current, previous;
            current = InitCompleted2;
            do
            {
                previous = current;

                Action updated = (Action)Delegate.Remove(previous, callback);
                current = System.Threading.Interlocked.CompareExchange(ref InitCompleted2, updated, previous);
            } while ((object)current != previous);
        }

        /// <summary>
        /// Same completion steps as CompleteInitialization: ready flag, sanitized channels,
        /// listeners, one-shot onReady, then the channel and MustAfCallback choice.
        /// </summary>
        private static void CompleteInitializationRetry()
        {
            lock (syncLock)
            {
                isReady = true;
                SanitizeStrings(currentConfig?.Channels);

                AdConfigReceived?.Invoke(currentConfig);
                if (onReady != null)
                {
                    DebugLogger.LogInfoPortion(StringTable.qXFTWile());
                    onReady();
                    onReady = null;
                }

                bool runDefault = true;

                if (currentConfig?.Channels != null && currentConfig.Channels.Count > 0)
                {
                    runDefault = false;
                }
                else
                {
                    int? mustAfCallback = currentConfig?.MustAfCallback;
                    if (mustAfCallback == 0)
                    {
                        DebugLogger.LogInfoPortion(StringTable.MJGVuUg8());
                        CompleteInit();
                    }
                    else
                    {
                        runDefault = mustAfCallback != 1;
                    }
                }

                if (runDefault)
                {
                    DoNothing();
                }
            }
        }

        /// <summary>
        /// Builds, encrypts, signs and posts one request. Per-request callbacks and the start time
        /// live on a SignedRequestState, so concurrent requests do not share them. The default
        /// request type is "bizconfig".
        /// </summary>
        private static void SendSignedRequest2(string requestId, Action<string> onSuccess, Action onError, string requestType = "bizconfig", Dictionary<string, object> parameters = null)
        {
            SignedRequestState state = new SignedRequestState();
            state.requestId = requestId;
            state.onSuccess = onSuccess;
            state.failureCallback = onError;
            DebugLogger.LogInfoPortion(StringTable.vhMEaAnY() + state.requestId + StringTable.bTenH3v5());
            // 添加本地配置回退机制
            if (string.IsNullOrEmpty(logReportUrl))
            {
                // Endpoint and credentials fall back to SDKConfig, trimmed, only while the static
                // fields are empty. Once filled, those values are reused by later calls.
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
            // 验证关键参数
            if (string.IsNullOrEmpty(logReportUrl) || string.IsNullOrEmpty(appKey) || string.IsNullOrEmpty(appSecret))
            {
                DebugLogger.LogInfoPortion(StringTable.fINanC8r());
                state.failureCallback?.Invoke();
                return;
            }
            // The URL must start with the prefix from the string table. Any other URL fails
            // without a request.
            if (!logReportUrl.StartsWith(StringTable.qq6jwd9d()))
            {
                DebugLogger.LogErrorText(StringTable.fvg_tvxv());
                state.failureCallback?.Invoke();
                return;
            }
            Dictionary<string, object> payload = new Dictionary<string, object>
            {
                { StringTable.ukSou9qO(), state.requestId }
            };
            Dictionary<string, object> requestBody = new Dictionary<string, object>
            {
                { StringTable.Xp0XfOjv(), requestType },
                { StringTable.trwt1h11(), payload }
            };

            // Parameters are attached for every request type except one. A null parameters
            // dictionary is still attached as a null value.
            if (!requestType.Equals(StringTable.cje()))
            {
                requestBody[StringTable.lEhUYc_b()] = parameters;
            }

            string json = JsonConvert.SerializeObject(requestBody);
            // The app secret's UTF-8 bytes are the encryption key, and the encrypted text is then
            // UTF-8 encoded again as the HTTP body. The key bytes are kept on the state as well.
            state.keyBytes = Encoding.UTF8.GetBytes(appSecret);
            string encryptedBody = GcmCipherHelper.EncryptGcmTag128(state.keyBytes, Encoding.UTF8.GetBytes(json));
            DebugLogger.LogInfoPortion(StringTable.FB5nN_CP() + encryptedBody);
            byte[] bodyBytes = Encoding.UTF8.GetBytes(encryptedBody);

            byte[] signingKeyBytes = Encoding.UTF8.GetBytes(signingKey);
            // The signature is the app key and secret, joined by a separator and encrypted with
            // signingKey. It goes into the single header below after a fixed prefix.
            string credentials = appKey + StringTable.AK4GHb6K() + appSecret;
            string signature = GcmCipherHelper.EncryptGcmTag128(signingKeyBytes, Encoding.UTF8.GetBytes(credentials));


            // 设置请求头，包含签名信息
            Dictionary<string, string> headers = new Dictionary<string, string>
            {
                { StringTable.kN6ZWWQw(), StringTable.E5Y4FoVm() + signature }
            };

            // The start time is recorded on the state just before sending. Results come back
            // through the state's OnSignedResponse and OnSignedError.
            state.requestStartTime = Time.realtimeSinceStartup;
            HttpRequestTool.Instance.SendRequestCore(logReportUrl, HttpRequestTool.HttpMethod.Post, bodyBytes, new Action<bool, byte[]>(state.OnSignedResponse), new Action<bool, string>(state.OnSignedError), new float?(-980f), headers);
        }

        /// <summary>
        /// Same lookup and error handling as InvokeParameterOrFallback, with different log text.
        /// </summary>
        private static void InvokeParameterCallback(string key, Action<object> onSuccess, Action onError)
        {
            if (!configCache.TryGetValue(key, out var value))
            {
                onError?.Invoke();
                return;
            }
            try
            {
                onSuccess?.Invoke(value);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(StringTable.LIHs9YBm() + key + StringTable.cjd() + ex.Message);
                onError?.Invoke();
            }
        }

        /// <summary>
        /// Same steps as ResetSession4: clears both ready flags, then requests the channel config
        /// again.
        /// </summary>
        public static void ResetState2()
        {
            isReady = false;
            autoInitStarted = false;

            PostRequest(configRequestKey, new Action<string>(ParseChannelConfigText), new Action(HandleSessionFailure), StringTable.m7fH2kRN(), null);
        }

        /// <summary>
        /// Same lookup as InvokeParameterOrFallback: a missing key calls onError, and a throwing
        /// onSuccess is logged and followed by onError.
        /// </summary>
        private static void InvokeParameterIfExists(string key, Action<object> onSuccess, Action onError)
        {
            if (!configCache.TryGetValue(key, out var value))
            {
                onError?.Invoke();
                return;
            }
            try
            {
                onSuccess?.Invoke(value);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(StringTable.NWOvlHKQ() + key + StringTable.OKkk8kBp() + ex.Message);
                onError?.Invoke();
            }
        }

        /// <summary>
        /// Runs the queued callbacks once, then clears them, so the same queue never runs twice.
        /// </summary>
        private static void FlushPendingCallbacks()
        {
            pendingCallbacks?.Invoke();
            pendingCallbacks = null;
        }

        /// <summary>
        /// Issues the same request as LoadBootstrapConfig with the same cached delegates.
        /// </summary>
        private static void RetryBootstrapConfig()
        {
            PostRequest(settingsKey,
                CallbackCache.CachedStringHandlerB ?? (CallbackCache.CachedStringHandlerB = new Action<string>(CallbackCache.Instance.ApplyStringResult)),
                CallbackCache.CachedVoidHandlerB ?? (CallbackCache.CachedVoidHandlerB = new Action(CallbackCache.Instance.LogHint)),
                StringTable.yIQfL00K(), null);
        }

        /// <summary>
        /// Cancels and clears the retry timer if one exists before sending the device report, so
        /// the timer cannot fire again after this point.
        /// </summary>
        private static void StopRetryTimer2()
        {
            DebugLogger.LogInfoPortion(StringTable.TMwFCEJ2());
            if (retryTimer != null)
            {
                Timer.Cancel(retryTimer);
                retryTimer = null;
            }
            ReportDeviceInfo();
        }

        /// <summary>
        /// Same lookup and fallback as the other InvokeParameter methods, with its own log text.
        /// </summary>
        private static void InvokeParameterSafe(string key, Action<object> onSuccess, Action onError)
        {
            if (!configCache.TryGetValue(key, out var value))
            {
                onError?.Invoke();
                return;
            }
            try
            {
                onSuccess?.Invoke(value);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(StringTable.dUu0WsYR() + key + StringTable.yOAikdN6() + ex.Message);
                onError?.Invoke();
            }
        }

        /// <summary>
        /// Same request and cached handlers as LoadBootstrapConfig.
        /// </summary>
        private static void ReloadBootstrapConfig()
        {
            PostRequest(settingsKey,
                CallbackCache.CachedStringHandlerB ?? (CallbackCache.CachedStringHandlerB = new Action<string>(CallbackCache.Instance.ApplyStringResult)),
                CallbackCache.CachedVoidHandlerB ?? (CallbackCache.CachedVoidHandlerB = new Action(CallbackCache.Instance.LogHint)),
                StringTable.yIQfL00K(), null);
        }

    }
}
