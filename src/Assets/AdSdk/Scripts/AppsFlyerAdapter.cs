/*
 * Receives conversion and attribution callbacks from the AppsFlyer SDK and turns conversion
 * payloads into analytics state, a saved deep-link value and a title shown through ServerSelector.
 * Each conversion handler logs the raw payload, sends it as a one-entry event, parses it with
 * AppsFlyer.CallbackStringToDictionary, copies selected keys into AnalyticsReporter, and ends by
 * calling SdkManager.TryRunOrQueueReset(true). The conversion-failure and init-failure handlers
 * skip parsing and call TryRunOrQueueReset(false), while the attribution and status handlers only
 * log. Unity lifecycle messages on the same component report pause, resume and session end, and
 * quitting also empties EventBus.Instance.
 */
using OPS.Obfuscator.Attribute;
using System.Collections.Generic;
using AppsFlyerSDK;
using UnityEngine;
using Strings;

namespace AdSdk
{
    [NotObfuscated]
    public class AppsFlyerAdapter : MonoBehaviour, IAppsFlyerConversionData
    {
        private void Start() { }

        /// <summary>
        /// The session-end report is sent before EventBus.Instance.Clear(), so it runs while bus
        /// subscribers are still registered; swapping the two calls would report after every
        /// subscription is gone.
        /// </summary>
        private void OnApplicationQuit()
        {
            AnalyticsReporter.ReportSessionEnd2();
            EventBus.Instance.Clear();
        }

        [NotObfuscated]
        void OnApplicationPause(bool pause)
        {
            if(pause)
            {
                AnalyticsReporter.ReportMobileDataUsage();
            }
            else
            {
                AnalyticsReporter.ReportSessionResume();
            }
        }
        private void Update() { }

        /// <summary>
        /// Raw logging and the raw-payload event run before the null check, so even a payload that
        /// yields no dictionary is still logged and reported. Only a parsed dictionary updates
        /// AnalyticsReporter, PlayerPrefs and ServerSelector. TryRunOrQueueReset(true) runs on both
        /// paths.
        /// </summary>
        public void onConversionDataSuccess(string conversionData)
        {
            AppsFlyer.AFLog(StringTable.CachedString348(), conversionData);
            Dictionary<string, object> conversionDataDictionary = AppsFlyer.CallbackStringToDictionary(conversionData);
            DebugLogger.LogInfoPortion(StringTable.CachedString349() + conversionData);
            // The whole unparsed payload goes into the event as one string value under a single
            // key, so the event carries the payload verbatim whether or not it parses.
            Dictionary<string, string> data = new Dictionary<string, string> { { StringTable.CachedString350(), conversionData } };
            AnalyticsReporter.SendEvent4(StringTable.CachedString351(), data);
            if (conversionDataDictionary != null)
            {
                // All four fields start from the same StringTable.GetString10() value and are
                // replaced only when their key is present with a non-null value. A missing or null
                // entry leaves that default in place.
                string status = StringTable.GetString10();
                string source = StringTable.GetString10();
                string campaignName = StringTable.GetString10();
                string adsetName = StringTable.GetString10();
                // Only the first lookup has side effects beyond the local: it sets
                // AnalyticsReporter.CampaignId and calls ReportLaunchDuration. A payload without
                // this key, or with a null value for it, never triggers either.
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString352(), out object afStatus) && afStatus != null)
                {
                    status = afStatus.ToString();
                    AnalyticsReporter.CampaignId = status;
                    AnalyticsReporter.ReportLaunchDuration();
                }
                // A found value also becomes AnalyticsReporter.TrackingId. If the key is missing,
                // TrackingId keeps whatever it held before, because it is not reset here.
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString353(), out object mediaSource) && mediaSource != null)
                {
                    source = mediaSource.ToString();
                    AnalyticsReporter.TrackingId = source;
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString354(), out object campaign) && campaign != null)
                {
                    campaignName = campaign.ToString();
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString355(), out  object adsetId) && adsetId != null)
                {
                    adsetName = adsetId.ToString();
                }
                conversionDataDictionary.ContainsKey(StringTable.CachedString356());
                // A non-null deep-link value is written to PlayerPrefs under a fixed key and
                // overwrites any earlier one. When the key is missing, the stored value from an
                // earlier launch stays as it is.
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString357(), out object deepLink) && deepLink != null)
                {
                    PlayerPrefs.SetString(StringTable.CachedString358(), deepLink.ToString());
                }
                // SetEventSource runs when at least one of the four strings is non-empty. For
                // example, if only the campaign key is found with "c1", the call runs with "c1"
                // and the three defaults.
                if (!string.IsNullOrEmpty(status) || !string.IsNullOrEmpty(source) || !string.IsNullOrEmpty(campaignName) || !string.IsNullOrEmpty(adsetName))
                {
                    AnalyticsReporter.SetEventSource(status, source, campaignName, adsetName);
                }
                // The title is set whenever parsing succeeded, even when no key was found, in
                // which case it receives the two defaults.
                ServerSelector.Instance.SetTitleText(status, source);
            }

            // This is the one call this handler and onConversionDataFail always share; true marks
            // the success path and false marks every failure path below.
            SdkManager.TryRunOrQueueReset(true);
        }

        /// <summary>
        /// Follows the same steps as onConversionDataSuccess with the same labels, keys and
        /// defaults (entries 348 to 358 and GetString10), so both give the same result for the same
        /// payload.
        /// </summary>
        public void ProcessConversionPayloadB(string conversionData)
        {
            AppsFlyer.AFLog(StringTable.CachedString348(), conversionData);
            Dictionary<string, object> conversionDataDictionary = AppsFlyer.CallbackStringToDictionary(conversionData);
            DebugLogger.LogInfoPortion(StringTable.CachedString349() + conversionData);
            Dictionary<string, string> data = new Dictionary<string, string> { { StringTable.CachedString350(), conversionData } };
            AnalyticsReporter.SendEvent4(StringTable.CachedString351(), data);
            if (conversionDataDictionary != null)
            {
                string status = StringTable.GetString10();
                string source = StringTable.GetString10();
                string campaignName = StringTable.GetString10();
                string adsetName = StringTable.GetString10();
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString352(), out object afStatus) && afStatus != null)
                {
                    status = afStatus.ToString();
                    AnalyticsReporter.CampaignId = status;
                    AnalyticsReporter.ReportLaunchDuration();
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString353(), out object mediaSource) && mediaSource != null)
                {
                    source = mediaSource.ToString();
                    AnalyticsReporter.TrackingId = source;
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString354(), out object campaign) && campaign != null)
                {
                    campaignName = campaign.ToString();
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString355(), out  object adsetId) && adsetId != null)
                {
                    adsetName = adsetId.ToString();
                }
                conversionDataDictionary.ContainsKey(StringTable.CachedString356());
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString357(), out object deepLink) && deepLink != null)
                {
                    PlayerPrefs.SetString(StringTable.CachedString358(), deepLink.ToString());
                }
                if (!string.IsNullOrEmpty(status) || !string.IsNullOrEmpty(source) || !string.IsNullOrEmpty(campaignName) || !string.IsNullOrEmpty(adsetName))
                {
                    AnalyticsReporter.SetEventSource(status, source, campaignName, adsetName);
                }
                ServerSelector.Instance.SetTitleText(status, source);
            }

            SdkManager.TryRunOrQueueReset(true);
        }

        /// <summary>
        /// Takes the same steps as onConversionDataSuccess, but its log labels, event key, lookup
        /// keys, PlayerPrefs key and starting values come from entries 329 to 343. The same payload
        /// can therefore match different keys here and leave different analytics state.
        /// </summary>
        public void ProcessConversionPayload(string payload)
        {
            AppsFlyer.AFLog(StringTable.CachedString329(), payload);
            Dictionary<string, object> conversionDataDictionary = AppsFlyer.CallbackStringToDictionary(payload);
            DebugLogger.LogInfoPortion(StringTable.CachedString330() + payload);
            Dictionary<string, string> data = new Dictionary<string, string> { { StringTable.CachedString331(), payload } };
            AnalyticsReporter.SendEvent4(StringTable.CachedString332(), data);
            if (conversionDataDictionary != null)
            {
                string status = StringTable.CachedString333();
                string source = StringTable.CachedString334();
                string campaignName = StringTable.CachedString335();
                string adsetName = StringTable.CachedString336();
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString337(), out object afStatus) && afStatus != null)
                {
                    status = afStatus.ToString();
                    AnalyticsReporter.CampaignId = status;
                    AnalyticsReporter.ReportLaunchDuration();
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString338(), out object mediaSource) && mediaSource != null)
                {
                    source = mediaSource.ToString();
                    AnalyticsReporter.TrackingId = source;
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString339(), out object campaign) && campaign != null)
                {
                    campaignName = campaign.ToString();
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString340(), out  object adsetId) && adsetId != null)
                {
                    adsetName = adsetId.ToString();
                }
                // The result of this ContainsKey call is not stored, so it does not affect any
                // later step.
                conversionDataDictionary.ContainsKey(StringTable.CachedString341());
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString342(), out object deepLink) && deepLink != null)
                {
                    PlayerPrefs.SetString(StringTable.CachedString343(), deepLink.ToString());
                }
                if (!string.IsNullOrEmpty(status) || !string.IsNullOrEmpty(source) || !string.IsNullOrEmpty(campaignName) || !string.IsNullOrEmpty(adsetName))
                {
                    AnalyticsReporter.SetEventSource(status, source, campaignName, adsetName);
                }
                ServerSelector.Instance.SetTitleText(status, source);
            }

            // TryRunOrQueueReset(true) is reached whether or not the payload parsed, as in the
            // other conversion handlers.
            SdkManager.TryRunOrQueueReset(true);
        }

        /// <summary>
        /// Uses the same entries and steps as ProcessConversionPayload, so for any payload it
        /// updates CampaignId, TrackingId, the deep-link preference, the event source and the title
        /// in the same way.
        /// </summary>
        public void ProcessConversionPayloadC(string payload)
        {
            AppsFlyer.AFLog(StringTable.CachedString329(), payload);
            Dictionary<string, object> conversionDataDictionary = AppsFlyer.CallbackStringToDictionary(payload);
            DebugLogger.LogInfoPortion(StringTable.CachedString330() + payload);
            Dictionary<string, string> data = new Dictionary<string, string> { { StringTable.CachedString331(), payload } };
            AnalyticsReporter.SendEvent4(StringTable.CachedString332(), data);
            if (conversionDataDictionary != null)
            {
                string status = StringTable.CachedString333();
                string source = StringTable.CachedString334();
                string campaignName = StringTable.CachedString335();
                string adsetName = StringTable.CachedString336();
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString337(), out object afStatus) && afStatus != null)
                {
                    status = afStatus.ToString();
                    AnalyticsReporter.CampaignId = status;
                    AnalyticsReporter.ReportLaunchDuration();
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString338(), out object mediaSource) && mediaSource != null)
                {
                    source = mediaSource.ToString();
                    AnalyticsReporter.TrackingId = source;
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString339(), out object campaign) && campaign != null)
                {
                    campaignName = campaign.ToString();
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString340(), out  object adsetId) && adsetId != null)
                {
                    adsetName = adsetId.ToString();
                }
                conversionDataDictionary.ContainsKey(StringTable.CachedString341());
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString342(), out object deepLink) && deepLink != null)
                {
                    PlayerPrefs.SetString(StringTable.CachedString343(), deepLink.ToString());
                }
                if (!string.IsNullOrEmpty(status) || !string.IsNullOrEmpty(source) || !string.IsNullOrEmpty(campaignName) || !string.IsNullOrEmpty(adsetName))
                {
                    AnalyticsReporter.SetEventSource(status, source, campaignName, adsetName);
                }
                ServerSelector.Instance.SetTitleText(status, source);
            }

            SdkManager.TryRunOrQueueReset(true);
        }

        /// <summary>
        /// Uses the same entries and steps as ProcessConversionPayload and
        /// ProcessConversionPayloadC.
        /// </summary>
        public void ProcessConversionPayloadD(string payload)
        {
            AppsFlyer.AFLog(StringTable.CachedString329(), payload);
            Dictionary<string, object> conversionDataDictionary = AppsFlyer.CallbackStringToDictionary(payload);
            DebugLogger.LogInfoPortion(StringTable.CachedString330() + payload);
            Dictionary<string, string> data = new Dictionary<string, string> { { StringTable.CachedString331(), payload } };
            AnalyticsReporter.SendEvent4(StringTable.CachedString332(), data);
            if (conversionDataDictionary != null)
            {
                string status = StringTable.CachedString333();
                string source = StringTable.CachedString334();
                string campaignName = StringTable.CachedString335();
                string adsetName = StringTable.CachedString336();
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString337(), out object afStatus) && afStatus != null)
                {
                    status = afStatus.ToString();
                    AnalyticsReporter.CampaignId = status;
                    AnalyticsReporter.ReportLaunchDuration();
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString338(), out object mediaSource) && mediaSource != null)
                {
                    source = mediaSource.ToString();
                    AnalyticsReporter.TrackingId = source;
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString339(), out object campaign) && campaign != null)
                {
                    campaignName = campaign.ToString();
                }
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString340(), out  object adsetId) && adsetId != null)
                {
                    adsetName = adsetId.ToString();
                }
                conversionDataDictionary.ContainsKey(StringTable.CachedString341());
                if (conversionDataDictionary.TryGetValue(StringTable.CachedString342(), out object deepLink) && deepLink != null)
                {
                    PlayerPrefs.SetString(StringTable.CachedString343(), deepLink.ToString());
                }
                if (!string.IsNullOrEmpty(status) || !string.IsNullOrEmpty(source) || !string.IsNullOrEmpty(campaignName) || !string.IsNullOrEmpty(adsetName))
                {
                    AnalyticsReporter.SetEventSource(status, source, campaignName, adsetName);
                }
                ServerSelector.Instance.SetTitleText(status, source);
            }

            SdkManager.TryRunOrQueueReset(true);
        }

        /// <summary>
        /// Logs the error with the 365 label, then logs it again prefixed by ConfigKeys.FirstKey.
        /// It does not change CampaignId, TrackingId or the deep-link preference, so values from an
        /// earlier success stay in place.
        /// </summary>
        public void onConversionDataFail(string error)
        {
            AppsFlyer.AFLog(StringTable.CachedString365(), error);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString366() + error);
            // Passing false lets SdkManager tell a failed conversion from a successful one, and it
            // still gets a signal on this path.
            SdkManager.TryRunOrQueueReset(false);
        }

        /// <summary>
        /// Same body as onConversionDataFail, including the false signal to SdkManager.
        /// </summary>
        public void ReportConversionFailure(string error)
        {
            AppsFlyer.AFLog(StringTable.CachedString365(), error);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString366() + error);
            SdkManager.TryRunOrQueueReset(false);
        }

        /// <summary>
        /// Same pattern as onConversionDataFail, but it logs under entries 369 and 370. It still
        /// ends with TryRunOrQueueReset(false), so an init failure reaches SdkManager the same way
        /// a conversion failure does.
        /// </summary>
        public void HandleInitFailure(string error)
        {
            AppsFlyer.AFLog(StringTable.CachedString369(), error);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString370() + error);
            SdkManager.TryRunOrQueueReset(false);
        }

        /// <summary>
        /// Same body as HandleInitFailure.
        /// </summary>
        public void HandleInitFailureAlt(string error)
        {
            AppsFlyer.AFLog(StringTable.CachedString369(), error);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString370() + error);
            SdkManager.TryRunOrQueueReset(false);
        }

        /// <summary>
        /// Same body as HandleInitFailure, with the same false signal; nothing in this method
        /// retries anything.
        /// </summary>
        public void HandleInitFailureRetry(string error)
        {
            AppsFlyer.AFLog(StringTable.CachedString369(), error);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString370() + error);
            SdkManager.TryRunOrQueueReset(false);
        }

        /// <summary>
        /// Same body as HandleInitFailure.
        /// </summary>
        public void HandleInitFailureB(string error)
        {
            AppsFlyer.AFLog(StringTable.CachedString369(), error);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString370() + error);
            SdkManager.TryRunOrQueueReset(false);
        }

        /// <summary>
        /// Only logs the attribution data; unlike the conversion handlers, it sends no event,
        /// updates no AnalyticsReporter field and never calls SdkManager.
        /// </summary>
        public void onAppOpenAttribution(string attributionData)
        {
            AppsFlyer.AFLog(StringTable.CachedString344(), attributionData);
            // The dictionary returned here is not kept, so none of its keys reach any other state.
            AppsFlyer.CallbackStringToDictionary(attributionData);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString345() + attributionData);
        }

        /// <summary>
        /// Same body as onAppOpenAttribution, using entries 344 and 345.
        /// </summary>
        public void ReportAttributionB(string attributionData)
        {
            AppsFlyer.AFLog(StringTable.CachedString344(), attributionData);
            AppsFlyer.CallbackStringToDictionary(attributionData);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString345() + attributionData);
        }

        /// <summary>
        /// Same log-only pattern, but with labels from entries 367 and 368.
        /// </summary>
        public void ReportAttributionA(string attributionData)
        {
            AppsFlyer.AFLog(StringTable.CachedString367(), attributionData);
            AppsFlyer.CallbackStringToDictionary(attributionData);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString368() + attributionData);
        }

        /// <summary>
        /// Same log-only pattern, with labels from entries 359 and 360.
        /// </summary>
        public void ReportAttributionC(string attributionData)
        {
            AppsFlyer.AFLog(StringTable.CachedString359(), attributionData);
            AppsFlyer.CallbackStringToDictionary(attributionData);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString360() + attributionData);
        }

        /// <summary>
        /// Same body as ReportAttributionC.
        /// </summary>
        public void ReportAttributionF(string attributionData)
        {
            AppsFlyer.AFLog(StringTable.CachedString359(), attributionData);
            AppsFlyer.CallbackStringToDictionary(attributionData);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString360() + attributionData);
        }

        /// <summary>
        /// Same log-only pattern, with labels from entries 363 and 364.
        /// </summary>
        public void ReportAttributionD(string attributionData)
        {
            AppsFlyer.AFLog(StringTable.CachedString363(), attributionData);
            AppsFlyer.CallbackStringToDictionary(attributionData);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString364() + attributionData);
        }

        /// <summary>
        /// Same body as ReportAttributionD.
        /// </summary>
        public void ReportAttributionE(string attributionData)
        {
            AppsFlyer.AFLog(StringTable.CachedString363(), attributionData);
            AppsFlyer.CallbackStringToDictionary(attributionData);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString364() + attributionData);
        }

        /// <summary>
        /// Logs the error twice, once through AFLog and once with the ConfigKeys.FirstKey prefix.
        /// Unlike the conversion failures, it does not call TryRunOrQueueReset, so SdkManager gets
        /// no signal from this path.
        /// </summary>
        public void onAppOpenAttributionFailure(string error)
        {
            AppsFlyer.AFLog(StringTable.CachedString361(), error);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString362() + error);
        }

        /// <summary>
        /// Same body as onAppOpenAttributionFailure.
        /// </summary>
        public void ReportAttributionFailure(string error)
        {
            AppsFlyer.AFLog(StringTable.CachedString361(), error);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString362() + error);
        }

        /// <summary>
        /// Logs the status string through AFLog and DebugLogger with entries 346 and 347. It does
        /// not parse it, store it or forward it.
        /// </summary>
        public void ReportInitStatusA(string status)
        {
            AppsFlyer.AFLog(StringTable.CachedString346(), status);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString347() + status);
        }

        /// <summary>
        /// Same body as ReportInitStatusA.
        /// </summary>
        public void ReportInitStatusB(string status)
        {
            AppsFlyer.AFLog(StringTable.CachedString346(), status);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString347() + status);
        }

        /// <summary>
        /// Same body as ReportInitStatusA.
        /// </summary>
        public void ReportInitStatusC(string status)
        {
            AppsFlyer.AFLog(StringTable.CachedString346(), status);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString347() + status);
        }

        /// <summary>
        /// Same body as ReportInitStatusA.
        /// </summary>
        public void ReportInitStatusD(string status)
        {
            AppsFlyer.AFLog(StringTable.CachedString346(), status);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString347() + status);
        }

        /// <summary>
        /// Same body as ReportInitStatusA; all five status methods give identical output for the
        /// same input.
        /// </summary>
        public void ReportInitStatusE(string status)
        {
            AppsFlyer.AFLog(StringTable.CachedString346(), status);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.CachedString347() + status);
        }
    }
}
