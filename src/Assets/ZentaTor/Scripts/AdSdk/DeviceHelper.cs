/*
 * Sends app-open and event reports as JSON POSTs to endpoints held in static fields, and keeps a
 * value from the open reply in PlayerPrefs for later reads. Each sender serializes a request
 * object, logs it, and hands the Request coroutine to IEnumeratorTool.RegisterCoroutine6, which
 * reports back through a success flag and text. open_app scans its reply and saves a
 * pattern-matching value under PlayerPrefs_CLICK, which adjust_id then returns. activation uses a
 * static flag so that only its first call sends open_app. The remaining helpers report network
 * type, a stored device id, a numeric version code, the OS version and epoch milliseconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Strings;
using UnityEngine;
using UnityEngine.Networking;


namespace AdSdk
{
    public class DeviceHelper
    {
        /// <summary>
        /// PlayerPrefs key that open_app writes and adjust_id reads, so both must use this same
        /// field.
        /// </summary>
        private static readonly string PlayerPrefs_CLICK = StringTable.Sxv9qyed();
        /// <summary>
        /// Used both as the prefix of sign's hash input and as sign_key's return value.
        /// </summary>
        private static readonly string urlKey = StringTable.cgf();
        private static readonly string open_url_key = StringTable.Atz8tfG2();
        private static readonly string adjust_url_key = StringTable.C21dAPKd();
        private static readonly string pin_name_key = StringTable.Bxfp4crv();
        /// <summary>
        /// Set only by activation, and nothing here sets it back to false.
        /// </summary>
        private static bool isperformance;

        /// <summary>
        /// Carrier data is checked before LAN, and any other state, including no reachability,
        /// falls through to the last value.
        /// </summary>
        public static string network_type()
        {
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
            {
                return StringTable.CachedString550();
            }
            else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                return StringTable.CachedString551();
            }

            return StringTable.CachedString390();
        }

        public static void activation()
        {
            if (!isperformance)
            {
                isperformance = true;
                open_app();
            }
        }

        /// <summary>
        /// Until an open_app reply has stored a matching value, this returns the fixed fallback.
        /// </summary>
        public static string adjust_id()
        {
            if (PlayerPrefs.HasKey(PlayerPrefs_CLICK))
            {
                return PlayerPrefs.GetString(PlayerPrefs_CLICK);
            }

            return StringTable.GetString10();
        }

        /// <summary>
        /// The hash input is urlKey, then appID, then divKey, so swapping the two arguments changes
        /// the signature.
        /// </summary>
        public static string sign(string appID, string divKey) => IntegrityChecker.HashToHexString(urlKey + appID + divKey);

        public static string sign_key() => urlKey;

        public static string event_url() => adjust_url_key;

        public static string open_url() => open_url_key;

        public static string ad_event_url() => pin_name_key;

        /// <summary>
        /// This is a coroutine and does nothing until a runner steps it. A connection or protocol
        /// error yields (false, error text), and any other result counts as success with the
        /// response body.
        /// </summary>
        private static IEnumerator Request(string url, string body, Action<bool, string> callback = null)
        {
            using (UnityWebRequest request = new UnityWebRequest(url, StringTable.tZFJJxfR())) {
                byte[] bytes = System.Text.Encoding.UTF8.GetBytes(body);

                request.uploadHandler = new UploadHandlerRaw(bytes);
                request.downloadHandler = new DownloadHandlerBuffer();
                request.SetRequestHeader(StringTable.xFumaJM6(), StringTable.C1I4kgIY());

                // Execution resumes here in a later frame, once the request has finished.
                yield return request.SendWebRequest();
                if (request.result == UnityWebRequest.Result.ConnectionError || request.result == UnityWebRequest.Result.ProtocolError) {
                    DebugLogger.LogInfoPortion(StringTable.Ev_CTW3H() + request.error);
                    callback?.Invoke(false, request.error);
                } else {
                    DebugLogger.LogInfoPortion(StringTable.Ti30llRP() + request.downloadHandler.text);
                    callback?.Invoke(true, request.downloadHandler.text);
                }
            }
        }

        public static void send_ad_event(string uniqueEventIdKey, string paramNameKey, string dataOfTheEventKey, string timeEventKey)
        {
            string json = JsonConvert.SerializeObject(new AdEventRequest(uniqueEventIdKey, paramNameKey, dataOfTheEventKey, timeEventKey));
            DebugLogger.LogInfoPortion(StringTable.fPShIeHp() + json);
            // Failed sends are dropped; only success is logged.
            IEnumeratorTool.RegisterCoroutine6(Request(pin_name_key, json, (a, s) =>
            {
                if (a)
                {
                    DebugLogger.LogInfoPortion(StringTable.MED2fL1w());
                }
            }));
        }

        /// <summary>
        /// Each string becomes part of EventRequest, and open_app relies on passing an empty array.
        /// </summary>
        public static void send_event(params string[] evtDatas)
        {
            string json = JsonConvert.SerializeObject(new EventRequest(evtDatas));
            DebugLogger.LogInfoPortion(StringTable.vGMpNWSR() + json);
            IEnumeratorTool.RegisterCoroutine6(Request(adjust_url_key, json, (a, s) =>
            {
                if (a)
                {
                    DebugLogger.LogInfoPortion(StringTable.MED2fL1w());
                }
            }));
        }

        /// <summary>
        /// The dictionary is sent as a JSON string inside the array, so {"a":"1"} arrives as the
        /// string "{\"a\":\"1\"}" after the event name.
        /// </summary>
        public static void send_event(string eventName, Dictionary<string, string> eventParams)
        {
            string json = JsonConvert.SerializeObject(eventParams);
            send_event(new string[] { eventName, json });
        }

        /// <summary>
        /// Calling this directly skips activation's once-only flag and sends another open report.
        /// </summary>
        public static void open_app()
        {
            string jsonEvent = JsonConvert.SerializeObject(new EventRequest(Array.Empty<string>()));
            DebugLogger.LogInfoPortion(StringTable.hAIyXNYb() + jsonEvent);
            IEnumeratorTool.RegisterCoroutine6(Request(open_url_key, jsonEvent, delegate (bool srcss, string srResponse)
            {
                if (srcss)
                {
                    DebugLogger.LogInfoPortion(StringTable.cgb());
                    // The reply is parsed as a JSON object, and only top-level properties that
                    // have children are read further, each as a string-to-string map.
                    foreach (KeyValuePair<string, JToken> item in JObject.Parse(srResponse))
                    {
                        DebugLogger.LogInfoPortion(string.Format(StringTable.NUG1uPiG(), item.Key, item.Value));
                        if (item.Value.HasValues)
                        {
                            foreach (KeyValuePair<string, string> pair in item.Value.ToObject<Dictionary<string, string>>())
                            {
                                if (Regex.IsMatch(pair.Value, StringTable.RSCrAwYH()))
                                {
                                    DebugLogger.LogInfoPortion(StringTable.ZiW17A27() + pair.Value);
                                    PlayerPrefs.SetString(PlayerPrefs_CLICK, pair.Value);
                                    // This break leaves only the inner loop, so within one
                                    // property the first match is kept, but a match in a later
                                    // property overwrites it.
                                    break;
                                }
                            }
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// A stored non-empty value that differs from the placeholder is returned at once.
        /// Otherwise the fallback is used: if it is empty, it becomes the placeholder, which is
        /// never saved. Any other value is saved so later calls return it.
        /// </summary>
        public static string device_id()
        {
            string result = StringTable.GetString10();
            if (PlayerPrefs.HasKey(StringTable.CachedString358()))
            {
                result = PlayerPrefs.GetString(StringTable.CachedString358());
                if (!string.IsNullOrEmpty(result) && !result.Equals(StringTable.CachedString390()))
                {
                    return result;
                }
            }
            if (string.IsNullOrEmpty(result))
            {
                result = StringTable.CachedString390();
            }
            if (!string.IsNullOrEmpty(result) && !result.Equals(StringTable.CachedString390()))
            {
                PlayerPrefs.SetString(StringTable.CachedString358(), result);
            }
            return result;
        }

        /// <summary>The app's version code, built from the parts of its version name (1.2.3 -> 10203).</summary>
        public static int app_version_code()
        {
            int code = 0;
            foreach (string part in Application.version.Split('.'))
            {
                // Each part fills two decimal digits, so parts above 99 spill over: 1.2.150 gives
                // ((1*100+2)*100+150) = 10350. A non-numeric part counts as 0, and five or more
                // parts can exceed int's range.
                code = code * 100 + (int.TryParse(part, out int number) ? number : 0);
            }
            return code;
        }

        /// <summary>The OS version: the API level where the system reports one, else the system's name.</summary>
        public static string android_version()
        {
            // An OS string containing "API-33" yields "33".
            Match match = Regex.Match(SystemInfo.operatingSystem, @"API-(\d+)");
            return match.Success ? match.Groups[1].Value : SystemInfo.operatingSystem;
        }

        public static string utc_millis()
        {
            // Convert.ToInt64 rounds the fractional milliseconds to the nearest whole number, with
            // ties going to even, rather than truncating.
            TimeSpan ts = System.DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalMilliseconds).ToString();
        }
    }
}
