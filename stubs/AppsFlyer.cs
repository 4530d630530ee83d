// Stand-in for the AppsFlyer SDK (AppsFlyerSDK), the attribution service the SDK reports to: it keeps the
// events it is sent (SentEvents) and answers startSDK, on a later frame, with the conversion data from its
// setting (ConversionData: organic by default) to the listener handed to initSDK.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace AppsFlyerSDK
{
    public interface IAppsFlyerConversionData
    {
        void onConversionDataSuccess(string conversionData);
        void onConversionDataFail(string error);
        void onAppOpenAttribution(string attributionData);
        void onAppOpenAttributionFailure(string error);
    }

    public static class AppsFlyer
    {
        /// <summary>The conversion data startSDK answers with (set by a test or the host).</summary>
        public static string ConversionData = "{\"af_status\":\"Organic\",\"is_first_launch\":true}";
        /// <summary>Every event sent, in order.</summary>
        public static readonly List<KeyValuePair<string, Dictionary<string, string>>> SentEvents = new List<KeyValuePair<string, Dictionary<string, string>>>();
        public static string DevKey { get; private set; }
        public static bool Started { get; private set; }
        public static int AttWaitSeconds { get; private set; }
        private static IAppsFlyerConversionData listener;
        private static bool debug;

        public static void initSDK(string devKey, string appId, MonoBehaviour gameObject)
        {
            DevKey = devKey;
            listener = gameObject as IAppsFlyerConversionData;
        }

        public static void startSDK()
        {
            Started = true;
            var target = listener;
            EngineLoop.Post(() =>
            {
                if (target == null) return;
                if (string.IsNullOrEmpty(DevKey)) target.onConversionDataFail("devKey is empty");
                else target.onConversionDataSuccess(ConversionData);
            });
        }

        public static void setIsDebug(bool shouldEnable) { debug = shouldEnable; }

        public static void waitForATTUserAuthorizationWithTimeoutInterval(int timeoutInterval) { AttWaitSeconds = timeoutInterval; }

        public static void sendEvent(string eventName, Dictionary<string, string> eventValues)
        {
            lock (SentEvents) SentEvents.Add(new KeyValuePair<string, Dictionary<string, string>>(eventName, eventValues == null ? null : new Dictionary<string, string>(eventValues)));
            if (debug) Debug.Log("AppsFlyer_Unity_v6: sendEvent " + eventName);
        }

        public static void AFLog(string methodName, string str) => Debug.Log("AppsFlyer_Unity_v6: " + methodName + " called with " + str);

        public static Dictionary<string, object> CallbackStringToDictionary(string str) =>
            JsonConvert.DeserializeObject<Dictionary<string, object>>(str) ?? new Dictionary<string, object>();
    }
}
