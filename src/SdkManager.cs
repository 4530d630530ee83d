/*
 * Sends the SDK's requests to a backend and routes the JSON answers back through callbacks: an
 * init request with the stored id and iOS identifiers, payment reports, and several config
 * fetches. ProcessRequestResponse and HandleRequestResponse unwrap each answer by checking a
 * status field and a data field, then call the success or failure callback and report timing to
 * analytics. Config text is parsed into groups of variables, and six known keys are copied into
 * configCache before ProcessConfigCache runs. Readiness lives in isReady and onReady under
 * syncLock, so RunWhenReady either completes init at once or waits for MarkReadyAndNotify. Event
 * handlers are added and removed through lock-free compare-and-swap loops.
 */
namespace AdSdk;

using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Threading;

using UnityEngine;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Strings;

public partial class SdkManager
{
    public static event Action ReadyChanged;

    /// <summary>
    /// Starts the init request at most once per run, because initStarted is static and is never
    /// reset in this code. On success the answer goes to ApplyConfigResponse2, and on failure
    /// ReloadConfigFallback runs instead.
    /// </summary>
    private static void InitializeSdk()
    {
        // A second call only logs and returns. The flag is set before the request goes out, so
        // even a failed request blocks a retry through this method.
        if (initStarted)
        {
            DebugLogger.LogInfoPortion(StringTable.ba3uQSkL());
            return;
        }
        initStarted = true;
        string storedId = MobileData.InitializeStoredId();
        string idfa = IosIdentifiers.ReadIdfa();
        string idfv = IosIdentifiers.FetchIdfv();
        DebugLogger.LogInfoPortion(StringTable.rITzaF5W() + idfa);
        DebugLogger.LogInfoPortion(StringTable.oY1j_YHL() + idfv);
        // The request body pairs StringTable keys with the stored id, the IDFA, the IDFV, the app
        // version from Application.version, and analytics campaign and tracking values. The whole
        // body is logged as JSON before it is posted.
        Dictionary<string, object> body = new Dictionary<string, object>
        {
            { StringTable.JPfs2But(), storedId },
            { StringTable.akR3Av_A(), idfa },
            { StringTable.Qhd45dzj(), idfv },
            { StringTable.fWfjeodJ(), Application.version },
            { StringTable.kslgq502(), MobileData.FallbackTextB },
            { StringTable._rEQ2knD(), AnalyticsReporter.CampaignId },
            { StringTable.gVtIuWyn(), AnalyticsReporter.TrackingId }
        };
        DebugLogger.LogInfoPortion(StringTable.V6NIcBiu() + JsonConvert.SerializeObject(body) + StringTable._l6TVQaZ());
        PostRequest(StringTable.iKzc9n53(), ApplyConfigResponse2, ReloadConfigFallback, StringTable.cjx(), body);
    }

    /// <summary>
    /// Delegates are immutable, so current + handler builds a new delegate. CompareExchange stores
    /// it only if the field still holds current. If another thread changed the field in the
    /// meantime, the loop reads the field again and retries, so no concurrent add or remove is
    /// lost.
    /// </summary>
    public static void SubscribeConfigLoaded(Action<Dictionary<string, object>> handler)
    {
        Action<Dictionary<string, object>> current;
        do
        {
            current = DataReceived;
        } while (Interlocked.CompareExchange(ref DataReceived, current + handler, current) != current);
    }

    public static void RequestAdSources(Action<List<RevenueInfo>> callback)
    {
        FetchProducts(callback);
    }

    /// <summary>
    /// Delegate subtraction removes the last matching occurrence of the handler. Removing a handler
    /// that was never added leaves the field unchanged, and removing the only handler leaves it
    /// null.
    /// </summary>
    public static void UnsubscribeConfigLoaded(Action<Dictionary<string, object>> handler)
    {
        Action<Dictionary<string, object>> current;
        do
        {
            current = DataReceived;
        } while (Interlocked.CompareExchange(ref DataReceived, current - handler, current) != current);
    }

    /// <summary>
    /// Success path of the init request. The raw text is kept in ConfigText. Each group assigns its
    /// group ids to its variables before they are read. Each variable is compared with all six keys
    /// in separate ifs, not else-ifs, so one variable can match several keys if two of the key
    /// fields hold the same string.
    /// </summary>
    private static void ApplyConfigResponse2(string text)
    {
        DebugLogger.LogInfoPortion(StringTable.unRQEzya() + text);
        ConfigText = text;
        foreach (ABConfigData group in ConfigParser.ParseConfigList(text))
        {
            group.AssignGroupIdsToVariables();
            foreach(VariableData variable in group.variableDatas) 
            {
                if (variable.Key.Equals(DictionaryListKey))
                {
                    Dictionary<string, object> value = variable.GetValue();
                    DebugLogger.LogInfoPortion(StringTable.JeNQfloa() + DictionaryListKey + StringTable.ckv() + JsonConvert.SerializeObject(value));
                    // An empty dictionary is not cached, which leaves the key free for a later
                    // response to fill. TryAdd never replaces an existing entry, so the first
                    // value stored under a key stays.
                    if (value.Count > 0)
                    {
                        // The single dictionary is wrapped in a one-element list, so this key has
                        // the same list-of-dictionaries shape as the listKey entry.
                        configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>> { value });
                    }
                }
                if (variable.Key.Equals(listKey))
                {
                    List<Dictionary<string, object>> values = variable.GetValues();
                    foreach (Dictionary<string, object> item in values)
                    {
                        DebugLogger.LogInfoPortion(StringTable.JeNQfloa() + listKey + StringTable.ckv() + JsonConvert.SerializeObject(item));
                    }
                    if (values.Count > 0)
                    {
                        configCache.TryAdd(variable.Key, values);
                    }
                }
                if (variable.Key.Equals(stringConfigKey))
                {
                    DebugLogger.LogInfoPortion(StringTable.JeNQfloa() + stringConfigKey + StringTable.eoUpx5EI() + variable.Json);
                    if (!string.IsNullOrEmpty(variable.Json))
                    {
                        configCache.TryAdd(variable.Key, variable.Json);
                    }
                }
                if (variable.Key.Equals(DictJsonVariableKey))
                {
                    DebugLogger.LogInfoPortion(StringTable.JeNQfloa() + DictJsonVariableKey + StringTable.eoUpx5EI() + variable.Json);
                    if (!string.IsNullOrEmpty(variable.Json))
                    {
                        // This is the only key whose JSON is parsed before it is cached. Malformed
                        // JSON makes Newtonsoft throw here, which stops the loop before
                        // ProcessConfigCache runs. The literal text null deserializes to a null
                        // dictionary.
                        Dictionary<string, object> parsed = JsonConvert.DeserializeObject<Dictionary<string, object>>(variable.Json);
                        configCache.TryAdd(variable.Key, parsed);
                    }
                }
                if (variable.Key.Equals(ActiveKey))
                {
                    DebugLogger.LogInfoPortion(StringTable.JeNQfloa() + ActiveKey + StringTable.eoUpx5EI() + variable.Json);
                    if (!string.IsNullOrEmpty(variable.Json))
                    {
                        configCache.TryAdd(variable.Key, variable.Json);
                    }
                }
                if (variable.Key.Equals(settingsKey))
                {
                    DebugLogger.LogInfoPortion(StringTable.JeNQfloa() + settingsKey + StringTable.eoUpx5EI() + variable.Json);
                    if (!string.IsNullOrEmpty(variable.Json))
                    {
                        configCache.TryAdd(variable.Key, variable.Json);
                    }
                }
            }
        }

        DebugLogger.LogInfoPortion(string.Format(StringTable.S63awbYV(), configCache.Count));
        // Runs only after every group has been walked, so it sees all the keys this response
        // added.
        ProcessConfigCache();
    }

    /// <summary>
    /// The check and the assignment share syncLock with MarkReadyAndNotify. Without the lock,
    /// readiness could be set between the isReady check and the onReady assignment, and
    /// CompleteInit would never run.
    /// </summary>
    public static void RunWhenReady(bool waitForReady)
    {
        lock (syncLock)
        {
            if (isReady)
            {
                CompleteInit();
                return;
            }
            // Only one deferred action is held, and a later call simply stores CompleteInit again.
            // MarkReadyAndNotify runs it once and then clears it.
            onReady = CompleteInit;
        }
    }

    public static void CreatePaymentOrder(string productId, PaymentTypeCode paymentType, string orderId, string orderStatus, string price, string transactionType, System.Action<bool> callback)
    {
        // The PaymentRequest object holds the caller's callback. Its two methods become the
        // success and failure callbacks of the post.
        PaymentRequest request = new PaymentRequest();
        request.flagHandler = callback;
        Dictionary<string, object> body = new Dictionary<string, object> {
            { StringTable.BRiyT_wo(), MobileData.InitializeStoredId() },
            { StringTable.cjr(), MobileData.FallbackTextB },
            { StringTable.bByspIGK(), productId },
            { StringTable.W1PjcZwv(), paymentType.ToString() },
            { StringTable.YXffbcN0(), orderId },
            { StringTable.zVSz9xEJ(), orderStatus },
            { StringTable.awhYHj5E(), price },
            { StringTable.FnCD95Au(), transactionType }
        };
        DebugLogger.LogInfoPortion(StringTable.ckn() + JsonConvert.SerializeObject(body));
        
        // paymentEndpoint is also passed as the request name. That name is what lets the response
        // handlers treat a zero status code as success even when the answer has no data field.
        PostRequest(paymentEndpoint, request.SetFlagEnabled8, request.SetFlagDisabled5, paymentEndpoint, body);
    }

    /// <summary>
    /// The pending retry timer is cancelled and the field is cleared before device info is
    /// reported, so the retry cannot fire afterwards and a later call will not cancel the same
    /// timer again.
    /// </summary>
    private static void CancelRetryAndReload()
    {
        DebugLogger.LogInfoPortion(StringTable.I9JXXRRQ());
        if (retryTimer != null)
        {
            UnityTimer.Timer.Cancel(retryTimer);
            retryTimer = null;
        }
        ReportDeviceInfo();
    }

    /// <summary>
    /// Marks the SDK ready, passes the config to listeners, and picks a follow-up step, all under
    /// syncLock. Channels are sanitized before AdConfigReceived fires, so listeners see the cleaned
    /// list.
    /// </summary>
    private static void MarkReadyAndNotify()
    {
        lock (syncLock)
        {
            isReady = true;
            SanitizeStrings(currentConfig?.Channels);
            AdConfigReceived?.Invoke(currentConfig);
            if (onReady != null)
            {
                DebugLogger.LogInfoPortion(StringTable.D3b6vJgm());
                // The deferred action runs first and is cleared afterwards, so it runs once for
                // each time it was stored.
                onReady();
                onReady = null;
            }
            // Follow-up choice. Non-empty Channels sets runDefault to false. Otherwise
            // MustAfCallback decides. A value of exactly 0 calls CompleteInit and keeps runDefault
            // true. A value of 1 sets it to false. Null takes the else branch, because
            // GetValueOrDefault gives 0 but HasValue is false, and since 0 is not 1, runDefault
            // stays true. Any other value, such as 2, also leaves it true.
            bool runDefault = true;
            if (currentConfig?.Channels is { Count: > 0 })
            {
                runDefault = false;
            }
            else
            {
                int? mustAfCallback = currentConfig?.MustAfCallback;
                int valueOrDefault = mustAfCallback.GetValueOrDefault();
                if (valueOrDefault == 0 && mustAfCallback.HasValue)
                {
                    DebugLogger.LogInfoPortion(StringTable.vfAis6Wy());
                    CompleteInit();
                }
                else
                {
                    mustAfCallback = currentConfig?.MustAfCallback;
                    valueOrDefault = 1;
                    runDefault = ((mustAfCallback.GetValueOrDefault() == valueOrDefault) ? false : true);
                }
            }
            if (runDefault)
            {
                DoNothing();
            }
        }
    }

    /// <summary>
    /// Clears isReady and autoInitStarted before the config request goes out. Until the next
    /// MarkReadyAndNotify, RunWhenReady stores its action instead of running it.
    /// </summary>
    public static void RefreshConfig()
    {
        isReady = false;
        autoInitStarted = false;
        PostRequest(configRequestKey, ParseChannelConfigText, HandleSessionFailure, StringTable.CBnrKiCJ(), null);
    }

    public static void SubscribeAdSourceLoaded(Action<AdSourceData> handler)
    {
        Action<AdSourceData> current;
        do
        {
            current = AdSourceLoaded;
        } while (Interlocked.CompareExchange(ref AdSourceLoaded, current + handler, current) != current);
    }
    
    /// <summary>
    /// Turns a raw answer into one callback and one analytics record that includes elapsed. A null
    /// or empty answer goes straight to failure. A JSON answer of the literal null deserializes to
    /// null and is treated as malformed. Text that is not JSON makes DeserializeObject throw.
    /// </summary>
    private static void ProcessRequestResponse(string response, Action<string> onSuccess, Action onFailure, string requestName, float elapsed)
    {
        string message;
        if (string.IsNullOrEmpty(response))
        {
            DebugLogger.LogInfoPortion(StringTable.D5OQaKiY() + requestName);
            onFailure?.Invoke();
            AnalyticsReporter.TrackUserProperty(requestName, elapsed, StringTable.dBMclPTH(), 1);
            return;
        }
        Dictionary<string, object> result = JsonConvert.DeserializeObject<Dictionary<string, object>>(response);
        if (result != null)
        {
            // The status value is converted with ToString and int.TryParse, so both 0 and "0"
            // count as zero. For paymentEndpoint a zero status calls success with "0". For any
            // other request, or any non-zero status, the code falls through to the data check. A
            // status of 1 with a data field present therefore still succeeds.
            if (result.TryGetValue(StringTable.FsvFxxc_(), out var code) && int.TryParse(code.ToString(), out var codeValue) && codeValue == 0)
            {
                DebugLogger.LogInfoPortion(StringTable.hTClp_h0());
                if (requestName.Equals(paymentEndpoint))
                {
                    onSuccess?.Invoke(code.ToString());
                    AnalyticsReporter.TrackUserProperty(requestName, elapsed, code.ToString(), 1);
                    return;
                }
            }
            if (result.TryGetValue(StringTable.ytC88p0Z(), out var data))
            {
                if (data != null)
                {
                    // Nested JSON arrives as a JToken, whose ToString gives JSON text that the
                    // success callback can parse again. A data field holding an explicit JSON null
                    // ends up on the failure path with its own message.
                    onSuccess?.Invoke(data.ToString());
                    AnalyticsReporter.TrackUserProperty(requestName, elapsed, data.ToString(), 1);
                    return;
                }
                message = StringTable.E_BgCQ5I() + requestName;
            }
            else
            {
                message = StringTable.cks() + requestName;
            }
        }
        else
        {
            message = StringTable.ckt() + requestName;
        }
        DebugLogger.LogWarningReport(message);
        onFailure?.Invoke();
        AnalyticsReporter.TrackUserProperty(requestName, elapsed, message, 1);
    }
    
    /// <summary>
    /// 发送支付订阅数据
    /// </summary>
    /// <param name="orderId">订单id</param>
    /// <param name="paymentType">付款类型</param>
    /// <param name="productId">商品</param>
    /// <param name="orderStatus">订单状态</param>
    /// <param name="price">交易价格</param>
    /// <param name="transactionType">交易类型</param>
    /// <param name="callback">结果回调</param>
    public static void ReportPaymentResult(string orderId, PaymentTypeCode paymentType, string productId, string orderStatus, string price, string transactionType, System.Action<bool> callback)
    {
        PaymentRequest request = new PaymentRequest();
        request.flagHandler = callback;
        Dictionary<string, object> body = new Dictionary<string, object>
        {
            { StringTable.nBtFcUWi(), MobileData.InitializeStoredId() },
            { StringTable.tGOA8cPA(), MobileData.FallbackTextB },
            { StringTable.UD_HcErW(), orderId },
            { StringTable.v0VOj5q8(), paymentType.ToString() },
            { StringTable.n_20UKve(), productId },
            { StringTable.ckj(), orderStatus },
            { StringTable.PC6DDykx(), price },
            { StringTable.b1CUbXap(), transactionType },
        };
        DebugLogger.LogInfoPortion(StringTable.sliaBJM8() + JsonConvert.SerializeObject(body));
        
        PostRequest(paymentEndpoint, request.SetFlagEnabled8, request.SetFlagDisabled5, paymentEndpoint, body);
    }

    /// <summary>
    /// Uses the same order of checks as ProcessRequestResponse with its own StringTable entries.
    /// The checks are: empty answer, null parse result, zero status for paymentEndpoint, then a
    /// present, non-null data field. Every failure path logs a warning, calls onFailure, and tracks
    /// the message.
    /// </summary>
    private static void HandleRequestResponse(string response, Action<string> onSuccess, Action onFailure, string requestName, float elapsed)
    {
        string message;
        if (string.IsNullOrEmpty(response))
        {
            DebugLogger.LogInfoPortion(StringTable.EKIzkNiD() + requestName);
            onFailure?.Invoke();
            AnalyticsReporter.TrackUserProperty(requestName, elapsed, StringTable.yqeplKB_(), 1);
            return;
        }
        Dictionary<string, object> result = JsonConvert.DeserializeObject<Dictionary<string, object>>(response);
        if (result == null)
        {
            message = StringTable.cjp() + requestName;
        }
        else
        {
            if (result.TryGetValue(StringTable.cjn(), out var code) && int.TryParse(code.ToString(), out var codeValue) && codeValue == 0)
            {
                DebugLogger.LogInfoPortion(StringTable.UdDVlOgo());
                if (requestName.Equals(paymentEndpoint))
                {
                    onSuccess?.Invoke(code.ToString());
                    AnalyticsReporter.TrackUserProperty(requestName, elapsed, code.ToString(), 1);
                    return;
                }
            }
            if (!result.TryGetValue(StringTable.e4DqdBGl(), out var data))
            {
                message = StringTable.ezgw40SZ() + requestName;
            }
            else if (data == null)
            {
                message = StringTable.cjo() + requestName;
            }
            else
            {
                onSuccess?.Invoke(data.ToString());
                AnalyticsReporter.TrackUserProperty(requestName, elapsed, data.ToString(), 1);
                return;
            }
        }
        DebugLogger.LogWarningReport(message);
        onFailure?.Invoke();
        AnalyticsReporter.TrackUserProperty(requestName, elapsed, message, 1);
    }
    
    public static void FetchRemoteSettings()
    {
        // The callbacks belong to the CallbackCache singleton, so the answer goes into that shared
        // instance rather than to the caller.
        PostRequest(FetchRequestName, CallbackCache.Instance.ApplyFloatSetting5, CallbackCache.Instance.LogLoadError, StringTable.QICFvDv9(), null);
    }

    /// <summary>
    /// 获取实验数据
    /// </summary>
    public static void SubscribeSettingsLoaded(System.Action<Dictionary<string, object>> handler)
    {
        FetchVariables2(handler);
    }

    /// <summary>
    /// A single remote value switches both isDebug and isPrintLog. The comparison uses
    /// case-sensitive ordinal string equality. When the key is missing or the JSON is null, both
    /// flags keep their current values.
    /// </summary>
    private static void ApplyDebugSetting(string json)
    {
        Dictionary<string, object> settings = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
        if (settings != null && settings.TryGetValue(StringTable.bF9aNSuR(), out var debugValue))
        {
            bool isDebug = debugValue.ToString().Equals(StringTable.GetString197());
            SDKConfig.Instance.isDebug = isDebug;
            SDKConfig.Instance.isPrintLog = isDebug;
        }
    }

    /// <summary>
    /// Removes from InitCompleted with the same compare-and-swap retry used for adding.
    /// </summary>
    public static void RemoveReadyHandler2(Action handler)
    {
        Action current;
        do
        {
            current = InitCompleted;
        } while (Interlocked.CompareExchange(ref InitCompleted, current - handler, current) != current);
    }

    public static void RemoveReadyCallback(Action handler)
    {
        Action current;
        do
        {
            current = InitCompleted;
        } while (Interlocked.CompareExchange(ref InitCompleted, current - handler, current) != current);
    }

    public static void RemoveConfigApplied(Action<SdkOptions> handler)
    {
        Action<SdkOptions> current;
        do
        {
            current = AdConfigReceived;
        } while (Interlocked.CompareExchange(ref AdConfigReceived, current - handler, current) != current);
    }

    /// <summary>
    /// Adds to AdConfigReceived, the event MarkReadyAndNotify raises with the current config.
    /// </summary>
    public static void AddConfigApplied(Action<SdkOptions> handler)
    {
        Action<SdkOptions> current;
        do
        {
            current = AdConfigReceived;
        } while (Interlocked.CompareExchange(ref AdConfigReceived, current + handler, current) != current);
    }
    
    /// <summary>
    /// When the config request fails, a warning is logged and initialization continues through
    /// FinishInitialization2 without remote config.
    /// </summary>
    private static void OnConfigFailed()
    {
        DebugLogger.LogWarningReport(StringTable.aPHGJz7p());
        FinishInitialization2();
    }

    public static void FetchFallbackSettings()
    {
        PostRequest(FetchRequestName, CallbackCache.Instance.ApplyFloatSetting5, CallbackCache.Instance.LogLoadError, StringTable.CryYU393(), null);
    }

    /// <summary>
    /// When the key is cached and onFound throws, the exception is logged and onMissing runs, so a
    /// failing consumer falls back to the missing path. When the key is cached and onFound is null,
    /// the method returns without calling onMissing.
    /// </summary>
    private static void TryGetCachedValue(string key, Action<object> onFound, Action onMissing)
    {
        if (configCache.TryGetValue(key, out var value))
        {
            try
            {
                onFound?.Invoke(value);
                return;
            }
            catch (Exception exception)
            {
                DebugLogger.LogErrorText(StringTable.V9ekEbkR() + key + StringTable.BFhxu47v() + exception.Message);
            }
        }
        onMissing?.Invoke();
    }

    private static void ApplyConfigJson(string json)
    {
        DebugLogger.LogInfoPortion(StringTable.bvOCUe2n() + json);
        ConfigText = json;
        // Same key extraction as ApplyConfigResponse2. The six keys go into configCache, and empty
        // values are skipped because TryAdd keeps the first stored value.
        foreach (ABConfigData group in ConfigParser.ParseConfigList(json))
        {
            group.AssignGroupIdsToVariables();
            foreach (VariableData variable in group.variableDatas)
            {
                string key = variable.Key;
                if (key.Equals(DictionaryListKey))
                {
                    Dictionary<string, object> value = variable.GetValue();
                    DebugLogger.LogInfoPortion(StringTable.E5E1K1LG() + DictionaryListKey + StringTable.cku() + JsonConvert.SerializeObject(value));
                    if (value.Count > 0)
                    {
                        configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>> { value });
                    }
                }
                if (key.Equals(listKey))
                {
                    List<Dictionary<string, object>> entries = variable.GetValues();
                    foreach (Dictionary<string, object> entry in entries)
                    {
                        DebugLogger.LogInfoPortion(StringTable.gZPKSlI8() + listKey + StringTable.Jw0sFT2b() + JsonConvert.SerializeObject(entry));
                    }
                    if (entries.Count > 0)
                    {
                        configCache.TryAdd(key, entries);
                    }
                }
                if (key.Equals(stringConfigKey))
                {
                    DebugLogger.LogInfoPortion(StringTable.Txi9zVS8() + stringConfigKey + StringTable.odjCLEUq() + variable.Json);
                    if (!string.IsNullOrEmpty(variable.Json))
                    {
                        configCache.TryAdd(key, variable.Json);
                    }
                }
                if (key.Equals(DictJsonVariableKey))
                {
                    DebugLogger.LogInfoPortion(StringTable.rWSZm6IA() + DictJsonVariableKey + StringTable.sKrGvthg() + variable.Json);
                    if (!string.IsNullOrEmpty(variable.Json))
                    {
                        // Malformed JSON throws out of this loop, so ProcessConfigCache is skipped
                        // for the whole response.
                        configCache.TryAdd(key, JsonConvert.DeserializeObject<Dictionary<string, object>>(variable.Json));
                    }
                }
                if (key.Equals(ActiveKey))
                {
                    DebugLogger.LogInfoPortion(StringTable.C_8rXVZT() + ActiveKey + StringTable.VI6dYsng() + variable.Json);
                    if (!string.IsNullOrEmpty(variable.Json))
                    {
                        configCache.TryAdd(key, variable.Json);
                    }
                }
                if (key.Equals(settingsKey))
                {
                    DebugLogger.LogInfoPortion(StringTable.fy46bJoj() + settingsKey + StringTable.lZ1SyO2H() + variable.Json);
                    if (!string.IsNullOrEmpty(variable.Json))
                    {
                        configCache.TryAdd(key, variable.Json);
                    }
                }
            }
        }

        DebugLogger.LogInfoPortion(string.Format(StringTable.FRoEvtW_(), configCache.Count));
        ProcessConfigCache();
    }

    private static void DispatchConfigItems2(List<Dictionary<string, object>> items)
    {
        // An item without the source field, found through alias normalization, is skipped. The
        // source is compared case-insensitively with each ad source constant in separate ifs, so
        // the item goes to every handler whose constant matches.
        foreach (Dictionary<string, object> item in items)
        {
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(item, StringTable.JqGRE5RK(), out var source))
            {
                if (source.ToString().Equals(ApiConstants.AdMob, StringComparison.OrdinalIgnoreCase))
                {
                    AdMobManager.ApplyRemoteConfigF(item);
                }
                if (source.ToString().Equals(ApiConstants.Bigo, StringComparison.OrdinalIgnoreCase))
                {
                    BigoAdsManager.ApplyConfigC(item);
                }
                if (source.ToString().Equals(ApiConstants.Kwai, StringComparison.OrdinalIgnoreCase))
                {
                    NetworkState.ParseRemoteConfig(item);
                }
                if (source.ToString().Equals(ApiConstants.InHouse, StringComparison.OrdinalIgnoreCase))
                {
                    SdkBootstrap.ApplyRemoteOverrides(item);
                }
                if (source.ToString().Equals(ApiConstants.Vosaco, StringComparison.OrdinalIgnoreCase))
                {
                    AdController2.ApplyRemoteConfig(item);
                }
                if (source.ToString().Equals(ApiConstants.Max, StringComparison.OrdinalIgnoreCase))
                {
                    AdsInitializer.ApplyRemoteConfigE(item);
                }
                if (source.ToString().Equals(ApiConstants.TopOn, StringComparison.OrdinalIgnoreCase))
                {
                    TopOnAdBridge.ApplyFallbackSettings(item);
                }
            }
        }
    }

    private static void CancelReloadTimer()
    {
        DebugLogger.LogInfoPortion(StringTable.TMwFCEJ2());
        if (retryTimer != null)
        {
            UnityTimer.Timer.Cancel(retryTimer);
            retryTimer = null;
        }
        ReportDeviceInfo();
    }

    /// <summary>
    /// The pending callbacks are cleared after they run, so each queued callback runs once.
    /// </summary>
    private static void InvokePendingLoadCallbacks()
    {
        pendingCallbacks?.Invoke();
        pendingCallbacks = null;
    }

    /// <summary>
    /// The saved field must be a JSON array for anything to be dispatched. A string or object value
    /// gives null from the as JArray cast and is ignored.
    /// </summary>
    private static void ApplySavedConfig(string json)
    {
        Dictionary<string, object> saved = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
        if (saved != null && saved.TryGetValue(StringTable.JMGqjS1X(), out var value))
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.lzI755yH(), value));
            List<Dictionary<string, object>> items = (value as JArray)?.ToObject<List<Dictionary<string, object>>>();
            if (items != null)
            {
                try
                {
                    DispatchConfigItems(items);
                    // The callbacks run and the JSON is written to PlayerPrefs only after dispatch
                    // succeeds, so a payload that throws is not persisted. Unity writes
                    // PlayerPrefs to disk on Save or at quit.
                    pendingCallbacks?.Invoke();
                    pendingCallbacks = null;
                    PlayerPrefs.SetString(cacheKey, json);
                }
                catch (Exception exception)
                {
                    DebugLogger.LogErrorText(string.Format(StringTable.zSX23Tec(), exception));
                }
            }
        }
        else
        {
            DebugLogger.LogInfoPortion(StringTable.AkM1_puF());
        }
        // FlushPendingCallbacks2 runs on the first call whether or not the payload was valid.
        // Later calls skip it.
        if (!cacheRestored)
        {
            cacheRestored = true;
            FlushPendingCallbacks2();
        }
    }

    /// <summary>
    /// 获取实验数据
    /// </summary>
    public static void RequestConfigData(Action<Dictionary<string, object>> callback)
    {
        // Each request gets its own holder, so concurrent requests do not share callbacks. On
        // failure only CallbackCache.Instance.LogPrimaryStatus runs, and the caller's callback is
        // not invoked.
        ConfigCallbackHolder holder = new ConfigCallbackHolder();
        holder.callback = callback;
        PostRequest(DictionaryListKey, holder.OnConfigText, CallbackCache.Instance.LogPrimaryStatus, StringTable.yIQfL00K(), null);
    }

    public static void UnsubscribeAdSourceLoaded(Action<AdSourceData> handler)
    {
        Action<AdSourceData> current;
        do
        {
            current = AdSourceLoaded;
        } while (Interlocked.CompareExchange(ref AdSourceLoaded, current - handler, current) != current);
    }

    public static void RemoveCleanupHandler(Action handler)
    {
        Action current;
        do
        {
            current = InitCompleted2;
        } while (Interlocked.CompareExchange(ref InitCompleted2, current - handler, current) != current);
    }
    
    private static void FetchPlainConfig()
    {
        // settingsKey is the first argument here, which the config parsers also use as a variable
        // key.
        PostRequest(settingsKey, CallbackCache.Instance.ApplyStringResult, CallbackCache.Instance.LogHint, StringTable.Og_zGBKn(), null);
    }

    /// <summary>
    /// Null or empty input returns an empty string. Whitespace-only input trims to empty before the
    /// regex runs. Otherwise the key is trimmed and then rewritten with the StringTable pattern and
    /// replacement.
    /// </summary>
    private static string NormalizeKey(string key)
    {
        if (string.IsNullOrEmpty(key))
        {
            return string.Empty;
        }
        return Regex.Replace(key.Trim(), StringTable.us_bkNEF(), StringTable.cjz());
    }

    private sealed partial class ConfigCallbackHolder
    {
        /// <summary>
        /// Handler given by RequestConfigData. Each call of OnConfigText that finishes without an
        /// exception invokes it once.
        /// </summary>
        public Action<Dictionary<string, object>> callback;

        public void OnConfigText(string text)
        {
            DebugLogger.LogInfoPortion(StringTable.ing79xOS() + text);
            // Stops at the first variable in any group whose key matches DictionaryListKey. It
            // passes the dictionary, or null when the dictionary is empty, and returns. When no
            // variable matches, the final call passes null.
            foreach (ABConfigData group in ConfigParser.ParseConfigList(text))
            {
                group.AssignGroupIdsToVariables();
                foreach (VariableData variable in group.variableDatas)
                {

                    if (variable.Key.Equals(DictionaryListKey))
                    {
                        Dictionary<string, object> value = variable.GetValue();
                        DebugLogger.LogInfoPortion(StringTable.b_m6qeTR() + DictionaryListKey + StringTable.CIt7coXj() + JsonConvert.SerializeObject(value));
                        if (value.Count > 0)
                        {
                            callback(value);
                        } 
                        else 
                        {
                            callback(null);
                        }
                        return;
                    }
                }
            }
            callback(null);
        }
    }
}
