/*
 * Static entry points for SDK startup, remote variables, sessions, payment submission and remote
 * config. Every network call goes through PostRequest, which takes a success handler that receives
 * the response text and a failure handler. Config responses are unpacked into an item list and
 * passed to DispatchConfigItems; after that, the queued pendingCallbacks run once and the raw JSON
 * is saved to PlayerPrefs. The first handled response also sets cacheRestored and calls
 * FlushPendingCallbacks2. A/B config text fills configCache through ConfigParser before
 * ProcessConfigCache runs, and readiness is marked under syncLock, which fires AdConfigReceived
 * and the one-shot onReady.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UnityEngine;

 
namespace AdSdk
{
    public partial class SdkManager
    {
        /// <summary>
        /// Static event for AdSourceData subscribers; because it is static, handlers stay attached
        /// for the life of the app domain unless removed.
        /// </summary>
        public static event Action<AdSourceData> AdSourceLoaded;

        #region 供外部调用的方法

        /// <summary>
        /// Hands the action to LoadConfigList2; when the action runs depends entirely on that
        /// method.
        /// </summary>
        public static void RunWhenReady4(Action action)
        {
            LoadConfigList2(action);
        }

        /// <summary>
        /// Forwards to FetchVariables2, so the callback gets either the server dictionary or an
        /// empty one, never null.
        /// </summary>
        public static void RequestVariables(Action<Dictionary<string,object>> callback)
        {
            FetchVariables2(callback);
        }

        /// <summary>
        /// Same forwarding as RequestVariables; both names reach one implementation.
        /// </summary>
        public static void GetVariables(Action<Dictionary<string, object>> callback)
        {
            FetchVariables2(callback);
        }

        /// <summary>
        /// Subscribes to InitCompleted2, the same event used by AddReadyListener; adding the same
        /// delegate twice makes it run twice.
        /// </summary>
        public static void AddReadyHandler4(Action listener)
        {
            InitCompleted2 += listener;
        }

        /// <summary>
        /// Builds the payment body from the stored id, FallbackTextB and the order fields;
        /// paymentType is sent as its enum member name via ToString.
        /// </summary>
        public static void SubmitPayment3(string orderId, PaymentTypeCode paymentType, string productId, string amount, string currency, string payload, Action<bool> callback)
        {
            var dict = new Dictionary<string, object>
            {
                {Localization.Strings2.nBtFcUWi(), MobileData.InitializeStoredId()},
                {Localization.Strings2.tGOA8cPA(), MobileData.FallbackTextB},
                {Localization.Strings2.UD_HcErW(), orderId},
                {Localization.Strings2.v0VOj5q8(), paymentType.ToString()},
                {Localization.Strings2.n_20UKve(), productId},
                {Localization.Strings2.ckj(), amount},
                {Localization.Strings2.PC6DDykx(), currency},
                {Localization.Strings2.b1CUbXap(), payload},
                
            };
            DebugLogger.LogInfoPortion(Localization.Strings2.sliaBJM8() + JsonConvert.SerializeObject(dict));
            // On success the callback fires only if the response parses to a non-empty object
            // holding the result field; any other successful response leaves the callback
            // uncalled, while the failure path always reports false.
            PostRequest(paymentEndpoint, b =>
                {
                    var response = JsonConvert.DeserializeObject<Dictionary<string, object>>(b);
                    // Convert.ToBoolean accepts a JSON boolean, a number (0 gives false, 1 gives
                    // true) or the text "true"/"false"; other text throws FormatException.
                    if (response is {Count: > 0} &&
                        response.TryGetValue(Localization.Strings2.AIhdHT1P(), out var result))
                        callback(Convert.ToBoolean(result));
                }, () => callback(false), paymentEndpoint,
                dict);
        }

        /// <summary>
        /// On success with a non-empty object, the callback receives the parsed dictionary; a null
        /// or empty parse and a failed request both yield a new empty dictionary.
        /// </summary>
        public static void FetchVariables2(Action<Dictionary<string, object>> callback)
        {
            PostRequest(DictionaryListKey, b =>
            {
                var response = JsonConvert.DeserializeObject<Dictionary<string, object>>(b);
                if (response is {Count: > 0})
                {
                    callback(response);
                    // The raw response is cached under the same key that named the request, and
                    // only after the callback returns, so an exception in the callback skips the
                    // save.
                    UnityEngine.PlayerPrefs.SetString(DictionaryListKey, b);
                }
                else
                {
                    callback(new Dictionary<string, object>());
                }
            }, () => callback(new Dictionary<string, object>()), Localization.Strings2.yIQfL00K(), null);
        }

        /// <summary>
        /// Sends only FallbackTextB; the callback gets true with the message field as text, or
        /// false with a fixed text when the response is null or the field is absent.
        /// </summary>
        public static void RequestSession(Action<bool, string> callback)
        {
            var dict = new Dictionary<string, object>
            {
                {Localization.Strings2.cjr(), MobileData.FallbackTextB},
            };
            DebugLogger.LogInfoPortion(Localization.Strings2.cjs() + JsonConvert.SerializeObject(dict));
            PostRequest(loginEndpoint, json =>
            {
                try
                {
                    var response = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
                    if (response is not null)
                        if (response.TryGetValue(Localization.Strings2.P4bYO09s(), out var msgVal))
                        {
                            DebugLogger.LogInfoPortion(Localization.Strings2.QeMBWks3() + msgVal);
                            // If the message field is JSON null, msgVal is null and ToString
                            // throws; the catch below then reports false with the exception text.
                            callback(true, msgVal.ToString());
                        }
                        else
                        {
                            callback(false, Localization.Strings2.PC5v0SNV());
                        }
                    else
                        callback(false, Localization.Strings2.PC5v0SNV());
                }
                catch (Exception ex)
                {
                    // Parse failures land here, and the exception message is appended to a fixed
                    // prefix.
                    callback(false, Localization.Strings2.rdeYHLzX() + ex.Message);
                }
            }, () => callback(false, Localization.Strings2.PC5v0SNV()), loginEndpoint, dict);
        }

        /// <summary>
        /// Returns false when there is no config or the channel list is empty; otherwise it matches
        /// the given channel, or defaultChannel when the channel is null or empty.
        /// </summary>
        public static bool IsChannelEnabled2(string channel)
        {
            if (currentConfig?.Channels == null || currentConfig.Channels.Count == 0)
                return false;
            var name = string.IsNullOrEmpty(channel) ? defaultChannel : channel;
            // Both sides are lowered with the invariant culture, so "AdMob" matches a stored
            // "admob"; the log line still shows the caller's original text.
            var lowerName = name.ToLowerInvariant();
            var matched = currentConfig.Channels.Any(a => a.ToLowerInvariant() == lowerName);
            DebugLogger.LogInfoPortion(Localization.Strings2.JICTHiiG() + channel + Localization.Strings2.nSvwBNnP() + lowerName + Localization.Strings2.ef5F5YLb() + string.Format(Localization.Strings2.ckk(),
                JsonConvert.SerializeObject(currentConfig), matched));
            return matched;
        }

        public static void AddReadyListener(Action listener)
        {
            InitCompleted2 += listener;
        }

        /// <summary>
        /// Unlike AddReadyListener, this subscribes to InitCompleted, not InitCompleted2.
        /// </summary>
        public static void AddSimpleListener(Action listener)
        {
            InitCompleted += listener;
        }

        /// <summary>
        /// AddConfigListener3 and AddConfigHandler2 both subscribe to AdConfigReceived, which
        /// SetReadyState and FinishInitialization2 raise with currentConfig.
        /// </summary>
        public static void AddConfigListener3(Action<SdkOptions> listener)
        {
            AdConfigReceived += listener;
        }

        public static void AddConfigHandler2(Action<SdkOptions> listener)
        {
            AdConfigReceived += listener;
        }

        
        
        
        /// <summary>
        /// Requests the config list; the success handler unpacks the data array, dispatches it,
        /// settles the retry timer and the callback queue, and caches the raw text under
        /// ConfigListRequestType.
        /// </summary>
        public static void RequestChannels(Action<List<RevenueInfo>> callback)
        {
            PostRequest(ConfigListRequestType, b =>
            {
                var key = Localization.Strings2.DS8qIF6m();
                if (b is not null &&
                    JsonConvert.DeserializeObject<Dictionary<string, object>>(b) is var root &&
                    root != null && root.TryGetValue(key, out var dataRaw))
                {
                    DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.T_GIjQjG(), dataRaw));
                    // The explicit cast requires the data value to be a JSON array; each element
                    // becomes a string-keyed dictionary.
                    var arr = ((JArray) dataRaw).ToObject<List<Dictionary<string, object>>>();
                    if (arr != null)
                    {
                        try
                        {
                            // Order matters: the timer is cancelled, the queue is drained and the
                            // cache is written only after DispatchConfigItems succeeds; if it
                            // throws, the error is logged and all three steps are skipped.
                            DispatchConfigItems(arr);
                            if (retryTimer is not null)
                            {
                                UnityTimer.Timer.Cancel(retryTimer);
                                retryTimer = null;
                            }

                            if (pendingCallbacks is not null)
                            {
                                // The queued callbacks run once and the field is then cleared, so
                                // later responses do not replay them.
                                pendingCallbacks();
                                pendingCallbacks = null;
                            }
                            UnityEngine.PlayerPrefs.SetString(ConfigListRequestType, b);
                        }
                        catch (Exception ex)
                        {
                            DebugLogger.LogErrorText(string.Format(Localization.Strings2.ckc(), ex));
                        }
                    }
                }
                else
                {
                    DebugLogger.LogInfoPortion(Localization.Strings2.ckd());
                }

                // This runs on every successful response, even without usable data, but only the
                // first one flips cacheRestored and flushes the queue; the failure handler only
                // logs, so cacheRestored stays false after a failed request.
                if (!cacheRestored)
                {
                    cacheRestored = true;
                    DebugLogger.LogInfoPortion(Localization.Strings2.ckf());
                    // 处理参数处理队列
                    FlushPendingCallbacks2();
                }
            }, () => { DebugLogger.LogInfoPortion(Localization.Strings2.ckd()); }, Localization.Strings2.yIQfL00K(), null);
        }

        /// <summary>
        /// Same request and result handling as SubmitPayment3, but the body field names and the
        /// result key come from a different set of strings.
        /// </summary>
        public static void SubmitPaymentOrder(string orderId, PaymentTypeCode paymentType, string productId, string amount, string currency, string payload, Action<bool> callback)
        {
            var dict = new Dictionary<string, object>
            {
                {Localization.Strings2.JWraWpJ0(), MobileData.InitializeStoredId()},
                {Localization.Strings2.kR48nNrB(), MobileData.FallbackTextB},
                {Localization.Strings2.gl3GIPfA(), orderId},
                {Localization.Strings2.Luik2UDU(), paymentType.ToString()},
                {Localization.Strings2.PWQvRQR7(), productId},
                {Localization.Strings2.W9uS_hwg(), amount},
                {Localization.Strings2.t8Twyw8s(), currency},
                {Localization.Strings2.HH2jrvH0(), payload}
            };
            DebugLogger.LogInfoPortion(Localization.Strings2.k3foy7T6() + JsonConvert.SerializeObject(dict));
            PostRequest(paymentEndpoint, b =>
                {
                    var response = JsonConvert.DeserializeObject<Dictionary<string, object>>(b);
                    // As in SubmitPayment3, a successful response without the result field never
                    // invokes the callback.
                    if (response is {Count: > 0} &&
                        response.TryGetValue(Localization.Strings2.MDyDvSoL(), out var result))
                        callback(Convert.ToBoolean(result));
                }, () => callback(false), paymentEndpoint,
                dict);
        }

        #endregion
        
        
        
        
        
        
        /// <summary>
        /// Applies a given config JSON the same way RequestChannels applies its response, but it
        /// reads its own data key, caches under cacheKey and leaves retryTimer alone.
        /// </summary>
        private static void ApplyServerConfig(string json)
        {
            var response = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            if (response is not null && response.TryGetValue(Localization.Strings2.FQWbyB_l(), out var data))
            {
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.bHEsXKCH(), data));
                var items = ((JArray) data).ToObject<List<Dictionary<string, object>>>();
                if (items is not null)
                {
                    try
                    {
                        DispatchConfigItems(items);

                        if (pendingCallbacks is not null)
                        {
                            pendingCallbacks();
                            pendingCallbacks = null;
                        }
                        // The cache write comes after dispatch and queue draining, so a throwing
                        // dispatch leaves the previous cached value in place.
                        UnityEngine.PlayerPrefs.SetString(cacheKey, json);
                    }
                    catch (Exception ex)
                    {
                        DebugLogger.LogErrorText(string.Format(Localization.Strings2.QSEWsbYR(), ex));
                    }
                }
            }
            else
            {
                DebugLogger.LogInfoPortion(Localization.Strings2.GrKIaZMB());
            }

            // Whether or not data was found, the first call here marks the cache as restored and
            // flushes the queued work.
            if (!cacheRestored)
            {
                cacheRestored = true;
                FlushPendingCallbacks2();
            }
        }

        /// <summary>
        /// Uses the same data key and log texts as RequestChannels, writes to cacheKey, and does
        /// not touch retryTimer.
        /// </summary>
        private static void ApplyRemoteConfig3(string json)
        {
            var response = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            if (response is not null && response.TryGetValue(Localization.Strings2.fY4qTVhp(), out var data))
            {
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.T_GIjQjG(), data));
                var items = ((JArray) data).ToObject<List<Dictionary<string, object>>>();
                if (items is not null)
                {
                    try
                    {
                        DispatchConfigItems(items);

                        if (pendingCallbacks is not null)
                        {
                            pendingCallbacks();
                            pendingCallbacks = null;
                        }
                        UnityEngine.PlayerPrefs.SetString(cacheKey, json);
                    }
                    catch (Exception ex)
                    {
                        DebugLogger.LogErrorText(string.Format(Localization.Strings2.ckc(), ex));
                    }
                }
            }
            else
            {
                DebugLogger.LogInfoPortion(Localization.Strings2.ckd());
            }

            if (!cacheRestored)
            {
                cacheRestored = true;
                FlushPendingCallbacks2();
            }
        }

        /// <summary>
        /// Reads the same data key as ApplyRemoteConfig3 and writes the JSON it was given back to
        /// cacheKey after a successful dispatch.
        /// </summary>
        private static void ApplyCachedConfig2(string json)
        {
            var response = JsonConvert.DeserializeObject<Dictionary<string, object>>(json);
            if (response is not null && response.TryGetValue(Localization.Strings2.fY4qTVhp(), out var data))
            {
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.T_GIjQjG(), data));
                var items = ((JArray) data).ToObject<List<Dictionary<string, object>>>();
                if (items is not null)
                {
                    try
                    {
                        DispatchConfigItems(items);

                        if (pendingCallbacks is not null)
                        {
                            pendingCallbacks();
                            pendingCallbacks = null;
                        }
                        UnityEngine.PlayerPrefs.SetString(cacheKey, json);
                    }
                    catch (Exception ex)
                    {
                        DebugLogger.LogErrorText(string.Format(Localization.Strings2.ckc(), ex));
                    }
                }
            }
            else
            {
                DebugLogger.LogInfoPortion(Localization.Strings2.ckd());
            }

            if (!cacheRestored)
            {
                cacheRestored = true;
                FlushPendingCallbacks2();
            }
        }

        /// <summary>
        /// Marks the SDK ready under syncLock; AdConfigReceived and onReady handlers run while the
        /// lock is held, and currentConfig may be passed to them as null.
        /// </summary>
        private static void SetReadyState()
        {
            lock (syncLock)
            {
                isReady = true;
                SanitizeStrings(currentConfig?.Channels);
                AdConfigReceived?.Invoke(currentConfig);

                if (onReady is not null)
                {
                    DebugLogger.LogInfoPortion(Localization.Strings2.D3b6vJgm());
                    // onReady runs once and is then cleared, so only callers queued before
                    // readiness are served here.
                    onReady();
                    onReady = null;
                }
                var flag = true;
                // A non-empty channel list ends the method. With no channels, MustAfCallback 0
                // calls CompleteInit and leaves flag true, so DoNothing also runs; a value of 1
                // skips both; a null config or any other value reaches DoNothing only.
                if (currentConfig?.Channels is not null && currentConfig is not null && currentConfig.Channels.Count > 0)
                    flag = false;
                else if (currentConfig?.MustAfCallback == 0)
                {
                    DebugLogger.LogInfoPortion(Localization.Strings2.vfAis6Wy());
                    CompleteInit();
                }
                else if (currentConfig?.MustAfCallback == 1) flag = false;

                if (flag)
                    DoNothing();
            }
        }
        
        /// <summary>
        /// Stores the raw text in ConfigText, then walks every parsed config and copies variables
        /// whose key matches one of six known keys into configCache, ending with
        /// ProcessConfigCache.
        /// </summary>
        private static void LoadAbConfigs(string json)
        {
            DebugLogger.LogInfoPortion(Localization.Strings2.unRQEzya() + json);
            ConfigText = json;



            foreach (var abConfigData in ConfigParser.ParseConfigList(json))
            {
                 // Group ids are assigned before the variables are read, so the values copied
                 // below carry them.
                 abConfigData.AssignGroupIdsToVariables();
                foreach (var key in abConfigData.variableDatas)
                {
                    // A single dictionary value is wrapped in a one-item list, so this key is
                    // stored in the same shape as the list-valued key.
                    if (key.Key.Equals(DictionaryListKey))
                    {
                        var dictObjVal = key.GetValue();

                        DebugLogger.LogInfoPortion(Localization.Strings2.JeNQfloa() + DictionaryListKey + Localization.Strings2.ckv() + JsonConvert.SerializeObject(dictObjVal));

                        // TryAdd leaves any existing entry alone, so the first config or earlier
                        // load that supplies a key wins and later values for it are dropped.
                        if (dictObjVal.Count > 0)
                            configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>>
                                {
                                    dictObjVal
                                }
                            );
                    }

                    if (key.Key.Equals(listKey))
                    {
                        var dictObjVal = key.GetValues();
                        foreach (var dict in dictObjVal)
                            DebugLogger.LogInfoPortion(Localization.Strings2.JeNQfloa() + listKey + Localization.Strings2.ckv() + JsonConvert.SerializeObject(dict));
                        if (dictObjVal.Count > 0)
                            configCache.TryAdd(key.Key, dictObjVal);
                    }

                    // String-valued keys keep their raw Json text; empty or null text is skipped.
                    if (key.Key.Equals(stringConfigKey))
                    {
                        DebugLogger.LogInfoPortion(Localization.Strings2.JeNQfloa() + stringConfigKey + Localization.Strings2.eoUpx5EI() + key.Json);
                        if (!string.IsNullOrEmpty(key.Json))
                            configCache.TryAdd(key.Key, key.Json);
                    }

                    if (key.Key.Equals(DictJsonVariableKey))
                    {
                        DebugLogger.LogInfoPortion(Localization.Strings2.JeNQfloa() +
                                          DictJsonVariableKey +
                                          Localization.Strings2.eoUpx5EI() +
                                          key.Json);
                        if (!string.IsNullOrEmpty(key.Json))
                        {
                            // This key alone is stored as a parsed dictionary rather than as text.
                            var parsed = JsonConvert.DeserializeObject<Dictionary<string, object>>(key.Json);
                            configCache.TryAdd(key.Key, parsed);
                        }
                    }

                    if (key.Key.Equals(ActiveKey))
                    {
                        DebugLogger.LogInfoPortion(Localization.Strings2.JeNQfloa() +
                                          ActiveKey +
                                          Localization.Strings2.eoUpx5EI() +
                                          key.Json);
                        if (!string.IsNullOrEmpty(key.Json))
                            configCache.TryAdd(key.Key, key.Json);
                    }

                    if (key.Key.Equals(settingsKey))
                    {
                        DebugLogger.LogInfoPortion(Localization.Strings2.JeNQfloa() +
                                          settingsKey +
                                          Localization.Strings2.eoUpx5EI() +
                                          key.Json);
                        if (!string.IsNullOrEmpty(key.Json))
                            configCache.TryAdd(key.Key, key.Json);
                    }
                }
            }

            // Logs the total entry count, which includes entries kept from earlier loads because
            // the cache is not cleared here.
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.S63awbYV(), configCache.Count));
            ProcessConfigCache();
        }

        /// <summary>
        /// Logs a warning and then completes initialization through FinishInitialization2.
        /// </summary>
        private static void LogAndCheckReady()
        {
            DebugLogger.LogWarningReport(Localization.Strings2.SQol6bXU());
            FinishInitialization2();
        }

        /// <summary>
        /// Same as LogAndCheckReady apart from the warning text.
        /// </summary>
        private static void LogAndNotifyReady()
        {
            DebugLogger.LogWarningReport(Localization.Strings2.tJgq_NiF());
            FinishInitialization2();
        }

        /// <summary>
        /// Same readiness steps and branch rules as SetReadyState, differing only in log text: with
        /// no channels and MustAfCallback 0, both CompleteInit and DoNothing run.
        /// </summary>
        private static void FinishInitialization2()
        {

            lock (syncLock)
            {
                isReady = true;
                SanitizeStrings(currentConfig?.Channels);
                AdConfigReceived?.Invoke(currentConfig);

                if (onReady is not null)
                {
                    DebugLogger.LogInfoPortion(Localization.Strings2.qXFTWile());
                    onReady();
                    onReady = null;
                }
                var flag = true;
                if (currentConfig?.Channels is not null && currentConfig is not null && currentConfig.Channels.Count > 0)
                    flag = false;
                else if (currentConfig?.MustAfCallback == 0)
                {
                    DebugLogger.LogInfoPortion(Localization.Strings2.MJGVuUg8());
                    CompleteInit();
                }
                else if (currentConfig?.MustAfCallback == 1) flag = false;
                if (flag)
                    DoNothing();
            }
        }


        /// <summary>
        /// Same copy rules as LoadAbConfigs, with different log texts: the first value for each key
        /// wins, empty values are skipped, and ProcessConfigCache runs at the end.
        /// </summary>
        private static void ApplyAbConfigs(string json)
        {
            DebugLogger.LogInfoPortion(Localization.Strings2.FE6_k07S() + json);
            ConfigText = json;



            foreach (var abConfigData in ConfigParser.ParseConfigList(json))
            {
                 abConfigData.AssignGroupIdsToVariables();
                foreach (var key in abConfigData.variableDatas)
                {
                    if (key.Key.Equals(DictionaryListKey))
                    {
                        var dictObjVal = key.GetValue();

                        DebugLogger.LogInfoPortion(Localization.Strings2.JRgtbt3B() + DictionaryListKey + Localization.Strings2.l6ZBTmhB() + JsonConvert.SerializeObject(dictObjVal));

                        // The single dictionary is wrapped in a one-item list so both
                        // dictionary-list keys are stored in the same shape.
                        if (dictObjVal.Count > 0)
                            configCache.TryAdd(DictionaryListKey, new List<Dictionary<string, object>>
                                {
                                    dictObjVal
                                }
                            );
                    }

                    if (key.Key.Equals(listKey))
                    {
                        var dictObjVal = key.GetValues();
                        foreach (var dict in dictObjVal)
                            DebugLogger.LogInfoPortion(Localization.Strings2.NNHx5u10() + listKey + Localization.Strings2.ckg() + JsonConvert.SerializeObject(dict));
                        if (dictObjVal.Count > 0)
                            configCache.TryAdd(key.Key, dictObjVal);
                    }

                    if (key.Key.Equals(stringConfigKey))
                    {
                        DebugLogger.LogInfoPortion(Localization.Strings2.ckh() + stringConfigKey + Localization.Strings2.nU0QEAIQ() + key.Json);
                        if (!string.IsNullOrEmpty(key.Json))
                            configCache.TryAdd(key.Key, key.Json);
                    }

                    if (key.Key.Equals(DictJsonVariableKey))
                    {
                        DebugLogger.LogInfoPortion(Localization.Strings2.XvMVFdzi() + 
                                          DictJsonVariableKey + 
                                          Localization.Strings2.qDQ8zLE6() + 
                                          key.Json);
                        if (!string.IsNullOrEmpty(key.Json))
                        {
                            var parsed = JsonConvert.DeserializeObject<Dictionary<string, object>>(key.Json);
                            configCache.TryAdd(key.Key, parsed);
                        }
                    }

                    if (key.Key.Equals(ActiveKey))
                    {
                        DebugLogger.LogInfoPortion(Localization.Strings2.N3EsUFdH() + 
                                          ActiveKey + 
                                          Localization.Strings2.q4Sk1A17() + 
                                          key.Json);
                        if (!string.IsNullOrEmpty(key.Json))
                            configCache.TryAdd(key.Key, key.Json);
                    }

                    if (key.Key.Equals(settingsKey))
                    {
                        DebugLogger.LogInfoPortion(Localization.Strings2.cki() +
                                 settingsKey +
                                 Localization.Strings2.to2Pikdr() + 
                                 key.Json);
                        if (!string.IsNullOrEmpty(key.Json))
                            configCache.TryAdd(key.Key, key.Json);
                    }
                }
            }

            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.qs9peBIQ(), configCache.Count));
            ProcessConfigCache();
        }

        /// <summary>
        /// Requests settingsKey and stores a non-empty object response in PlayerPrefs under
        /// settingsKey; configCache is not updated, and failures are ignored.
        /// </summary>
        private static void FetchFallbackConfig()
        {
            PostRequest(settingsKey, b =>
            {
                var response = JsonConvert.DeserializeObject<Dictionary<string, object>>(b);
                if (response is {Count: > 0}) UnityEngine.PlayerPrefs.SetString(settingsKey, b);
            }, () => { }, Localization.Strings2.yIQfL00K(), null);
        }

        /// <summary>
        /// Same as FetchFallbackConfig except for the fourth argument passed to PostRequest.
        /// </summary>
        private static void RetryFallbackConfig()
        {
            PostRequest(settingsKey, b =>
            {
                var response = JsonConvert.DeserializeObject<Dictionary<string, object>>(b);
                if (response is {Count: > 0}) UnityEngine.PlayerPrefs.SetString(settingsKey, b);
            }, () => { }, Localization.Strings2.KasGaOZ1(), null);
        }


        /// <summary>
        /// Reprocesses whatever configCache already holds; no request is made.
        /// </summary>
        private static void ReloadConfig()
        {
            DebugLogger.LogInfoPortion(Localization.Strings2.de2RTGAM());
            ProcessConfigCache();
        }
        
        //<summary>
        //从参数池中获取对应的值
        //</summary>
        private static void TryGetValueOr(string key, Action<object> onFound, Action onMissing)
        {
            // A missing key calls onMissing if it is given; null handlers are simply skipped.
            if (!configCache.TryGetValue(key, out var value))
            {
                if (onMissing is not null) onMissing();
                return;
            }

            // If onFound throws, the key and message are logged and onMissing also runs, so a
            // caller can see a partly run onFound followed by onMissing.
            try
            {
                if (onFound is not null) onFound(value);
            }
            catch (Exception ex)
            {
                DebugLogger.LogErrorText(Localization.Strings2.dUu0WsYR() + key +
                                  Localization.Strings2.yOAikdN6() + ex.Message);
                if (onMissing is not null) onMissing();
            }
        }

        public static void NoOp()
        {
        }

        /// <summary>
        /// Posts FetchRequestName and only logs the response or the failure; nothing is parsed or
        /// stored.
        /// </summary>
        public static void RequestStringConfig()
        {
            PostRequest(FetchRequestName, b =>
            {
                DebugLogger.LogInfoPortion(Localization.Strings2.GzinZLJE() + b);
            }, () => { DebugLogger.LogInfoPortion(Localization.Strings2.QICFvDv9()); }, Localization.Strings2.QICFvDv9(), null);
        }

        /// <summary>
        /// Clears retryTimer if one is set, then calls ReportDeviceInfo whether or not a timer
        /// existed.
        /// </summary>
        private static void CancelRetryTimer()
        {
            DebugLogger.LogInfoPortion(Localization.Strings2.TMwFCEJ2());
            if (retryTimer is not null)
            {
                UnityTimer.Timer.Cancel(retryTimer);
                retryTimer = null;
            }

            ReportDeviceInfo();
        }

        /// <summary>
        /// Same as ReloadConfig apart from its log text: it reruns ProcessConfigCache on the
        /// current cache.
        /// </summary>
        private static void ReloadConfigFallback()
        {
            DebugLogger.LogInfoPortion(Localization.Strings2.qvxWbu85());
            ProcessConfigCache();
        }
        
    }
}
