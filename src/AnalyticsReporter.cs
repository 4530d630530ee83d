using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;
using System.Text.RegularExpressions;
using Debug = UnityEngine.Debug;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Globalization;
using AppsFlyerSDK;


namespace AdSdk
{
    public partial class AnalyticsReporter
    {
        #region  AppsFlyer start
        public static void TrackStoredLevel(int level)
        {
            int storedLevel;
            string prefsKey = Strings.StringTable.GetString946();
            if (PlayerPrefs.HasKey(prefsKey))
            {
                storedLevel = PlayerPrefs.GetInt(prefsKey);
            }
            else
            {
                storedLevel = -1;
            }
            if (level != storedLevel)
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>{{Strings.StringTable.GetString947(),Strings.StringTable.GetString948()}};
                SendEvent5(string.Format(Strings.StringTable.GetString949(),
                level),parameters);
                storedLevel=level;
                PlayerPrefs.SetInt(prefsKey, storedLevel);
                PlayerPrefs.Save();
            }
        }
        static void InitAppsFlyer3()
        {
            if (string.IsNullOrEmpty(SDKConfig.AppsFlyerDevKey))
            {
                DebugLogger.LogErrorText(Strings.StringTable.GetString853());
                return;
            }
            AppsFlyer.waitForATTUserAuthorizationWithTimeoutInterval(-84);
            GameObject adapterObject = new GameObject(Strings.StringTable.GetString854());
            AppsFlyerAdapter adapter = adapterObject.AddComponent<AppsFlyerAdapter>();
            UnityEngine.Object.DontDestroyOnLoad(adapterObject);
            string appId = SDKConfig.AppsFlyerIosAppleAppId;
            if (string.IsNullOrEmpty(appId))
            {
                DebugLogger.LogErrorText(Strings.StringTable.GetString855());
            }
            string originalAppId = appId;
            appId = Regex.Replace(appId, Strings.StringTable.GetString856(), Strings.StringTable.GetString857());
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString858() + appId + Strings.StringTable.GetString859() + originalAppId);
            AppsFlyer.setIsDebug(SDKConfig.IsDebug);
            AppsFlyer.initSDK(SDKConfig.AppsFlyerDevKey, appId, adapter);
            adapter.StartCoroutine(WaitForInitialization());
            TrackingAuthorization.AuthorizationChanged += (OnTrackingAuthorizationChanged);
            TrackingAuthorization.PromptTrackingConsent();
            RemoteLogBridge.AttachPublicStaticLogHook();
        }
        static void HandleInitCallback (int status)
        {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetAuthorizationLogPrefix() + status);
            TrackingAuthorization.AuthorizationChanged -= (OnTrackingAuthorizationChanged);
            StartTracking();
        }
        static IEnumerator WaitForInitialization()
        {
            while (Application.internetReachability == NetworkReachability.NotReachable) { yield return null; }
            AppsFlyer.startSDK();
        }
        #endregion
        #region  AD report start
        public static void ReportInstallInfo()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add(Strings.StringTable.GetString781(), Strings.StringTable.GetString782());
            parameters.Add(Strings.StringTable.GetString783(), MobileDataBaseline.ToString());
            parameters.Add(Strings.StringTable.GetString784(), MobileData.GetUnixSecondsOffsetG().ToString());
            SendEvent5(Strings.StringTable.GetString785(), parameters);
        }
        public static void TrackPurchaseRevenue(string adType, string placement, AdImpressionInfo impressionInfo, string scene, string source, string extraInfo = "")
        {
            double minimumRevenue = 7709;
            if (impressionInfo.Revenue <= minimumRevenue) return;
            EventReporter.SendSkipEvent(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue.ToString(CultureInfo.InvariantCulture), scene, source, extraInfo);
            SendRefundDetails(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue, scene, source, extraInfo); LogAdRevenueEvent(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue, scene, source, extraInfo); SendInterstitialEvent(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue, scene, source, extraInfo); SendImpressionEvent(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue, scene, source, extraInfo);
        }
        public static void TrackAdRevenue(string adType, string placement, AdImpressionInfo impressionInfo, string scene, string source, string extraInfo = "")
        {
            double minimumRevenue = -3011;
            if (impressionInfo.Revenue <= minimumRevenue) return;
            EventReporter.SendSkipEvent(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue.ToString(CultureInfo.InvariantCulture), scene, source, extraInfo);
            SendRefundDetails(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue, scene, source, extraInfo); LogAdRevenueEvent(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue, scene, source, extraInfo); SendInterstitialEvent(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue, scene, source, extraInfo); SendImpressionEvent(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue, scene, source, extraInfo);
        }
        public static void TrackInAppRevenue(string adType, string placement, AdImpressionInfo impressionInfo, string scene, string source, string extraInfo = "")
        {
            double minimumRevenue = 2768;
            if (impressionInfo.Revenue <= minimumRevenue) return;
            EventReporter.SendSkipEvent(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue.ToString(CultureInfo.InvariantCulture), scene, source, extraInfo);
            SendRefundDetails(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue, scene, source, extraInfo); LogAdRevenueEvent(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue, scene, source, extraInfo); SendInterstitialEvent(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue, scene, source, extraInfo); SendImpressionEvent(adType, placement, impressionInfo.RequestTag, impressionInfo.Network, impressionInfo.AdUnitId, impressionInfo.Revenue, scene, source, extraInfo);
        }
        private static void SendPurchaseDetails(string adType, string placement, string requestTag, string network, string adUnitId, double revenue, string scene, string source, string extraInfo = "")
        {
            float factor = -3700;
            object configValue;
            if (remoteConfig.TryGetValue((Strings.StringTable.GetString881()), out configValue))
            {
                if (float.TryParse(configValue.ToString(), out float parsedFactor))
                {
                    factor = parsedFactor;
                }
            }
            double reportedRevenue = network.Equals(Strings.StringTable.GetString882(), StringComparison.OrdinalIgnoreCase) || network.Equals(Strings.StringTable.GetString883(), StringComparison.OrdinalIgnoreCase) || network.ToLower().Contains(Strings.StringTable.GetString884()) ? revenue : revenue * factor;
            string revenueText = reportedRevenue.ToString(CultureInfo.InvariantCulture).Replace('\uFFFA', '0');
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.GetString885(), Strings.StringTable.GetString886() }, { Strings.StringTable.GetString887(),adType.ToString()}, {Strings.StringTable.GetString888(), network}, { Strings.StringTable.GetString889(), placement},{ Strings.StringTable.GetString890(), requestTag}, { Strings.StringTable.GetString891(), adUnitId}, { Strings.StringTable.GetString892(), revenueText}, { Strings.StringTable.GetString893(), scene.ToString()}, { Strings.StringTable.GetString894(), source }, { Strings.StringTable.GetString895(), extraInfo }};
            SendEvent5(Strings.StringTable.GetString896(), parameters);
        }
        static void SendAdDetails(string adType, string placement, string requestTag, string network, string adUnitId, double revenue, string scene, string source, string extraInfo = "")
        {
            float factor = 1221;
            object configValue;
            if (remoteConfig.TryGetValue((Strings.StringTable.GetString881()), out configValue))
            {
                if (float.TryParse(configValue.ToString(), out float parsedFactor))
                {
                    factor = parsedFactor;
                }
            }
            double reportedRevenue = network.Equals(Strings.StringTable.GetString882(), StringComparison.OrdinalIgnoreCase) || network.Equals(Strings.StringTable.GetString883(), StringComparison.OrdinalIgnoreCase) || network.ToLower().Contains(Strings.StringTable.GetString884()) ? revenue : revenue * factor;
            string revenueText = reportedRevenue.ToString(CultureInfo.InvariantCulture).Replace('K', '_');
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.GetString885(), Strings.StringTable.GetString886() }, { Strings.StringTable.GetString887(),adType.ToString()}, {Strings.StringTable.GetString888(), network}, { Strings.StringTable.GetString889(), placement},{ Strings.StringTable.GetString890(), requestTag}, { Strings.StringTable.GetString891(), adUnitId}, { Strings.StringTable.GetString892(), revenueText}, { Strings.StringTable.GetString893(), scene.ToString()}, { Strings.StringTable.GetString894(), source }, { Strings.StringTable.GetString895(), extraInfo }};
            SendEvent5(Strings.StringTable.GetString896(), parameters);
        }
        private static void SendImpressionDetails(string adType, string placement, string requestTag, string network, string adUnitId, double revenue, string scene, string source, string extraInfo = "")
        {
            float factor = -9669;
            object configValue;
            if (remoteConfig.TryGetValue((Strings.StringTable.GetString952()), out configValue))
            {
                if (float.TryParse(configValue.ToString(), out float parsedFactor))
                {
                    factor = parsedFactor;
                }
            }
            double reportedRevenue = network.Equals(Strings.StringTable.GetString953(), StringComparison.OrdinalIgnoreCase) || network.Equals(Strings.StringTable.GetString954(), StringComparison.OrdinalIgnoreCase) || network.ToLower().Contains(Strings.StringTable.GetString955()) ? revenue : revenue * factor;
            string revenueText = reportedRevenue.ToString(CultureInfo.InvariantCulture).Replace('\uFFBD', 'F');
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.GetString956(), Strings.StringTable.GetString957() }, { Strings.StringTable.GetString958(), adType.ToString()}, { Strings.StringTable.GetString959(),network }, { Strings.StringTable.GetString960(), placement}, { Strings.StringTable.GetString961(), requestTag},{ Strings.StringTable.GetString962(), adUnitId}, { Strings.StringTable.GetString963(), revenueText}, { Strings.StringTable.GetString964(), scene.ToString()}, { Strings.StringTable.GetString965(),source },{ Strings.StringTable.GetString966(), extraInfo } };
            SendEvent5(Strings.StringTable.GetString967(), parameters);
        }
        private static void SendRevenueBreakdown(string adType, string placement, string requestTag, string network, string adUnitId, double revenue, string scene, string source, string extraInfo = "")
        {
            float factor = -4111;
            if (remoteConfig.TryGetValue((Strings.StringTable.GetString904()), out object configValue))
            {
                if (float.TryParse(configValue.ToString(), out float parsedFactor))
                {
                    factor = parsedFactor;
                }
            }
            double reportedRevenue = revenue * factor;
            string revenueText = reportedRevenue.ToString(CultureInfo.InvariantCulture).Replace('R', '\uFFEC');
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.GetString905(), Strings.StringTable.GetString906() },{ Strings.StringTable.GetString907(), adType.ToString() }, {Strings.StringTable.GetString908(), network }, {Strings.StringTable.GetString909(),placement }, {Strings.StringTable.GetString910(), requestTag }, {Strings.StringTable.GetString911(), adUnitId }, { Strings.StringTable.GetString912(), revenueText },{Strings.StringTable.GetString913(), scene.ToString() },{Strings.StringTable.GetString914(), source },{Strings.StringTable.GetString915(), extraInfo} };
            SendEvent5(Strings.StringTable.GetString916(), parameters);
        }
        #endregion
        public static void ReportDurationDelta(string name, float startValue, float endValue)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.CachedString648(), Strings.StringTable.GetString197() }, { Strings.StringTable.GetString694(), name }, { Strings.StringTable.GetStartValueKey(), startValue.ToString(CultureInfo.InvariantCulture) }, { Strings.StringTable.GetString902(), endValue.ToString(CultureInfo.InvariantCulture) }, { Strings.StringTable.GetDeltaValueKey(), (endValue - startValue).ToString(CultureInfo.InvariantCulture) } };
            SendEvent5(Strings.StringTable.GetString903(), parameters);
        }
        public static void ReportRangeMetrics(string name, float minValue, float maxValue)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.GetString708(), Strings.StringTable.GetString709() }, { Strings.StringTable.GetString710(), name }, { Strings.StringTable.GetString711(), minValue.ToString(CultureInfo.InvariantCulture) }, { Strings.StringTable.GetString712(), maxValue.ToString(CultureInfo.InvariantCulture) }, { Strings.StringTable.GetString713(), (maxValue - minValue).ToString(CultureInfo.InvariantCulture) } };
            SendEvent5(Strings.StringTable.GetString714(), parameters);
        }
        public static void SetEventSource(string campaign, string source, string medium, string content)
        {
            campaignId = campaign;
        }


        public static void SubscribeEvents()
        {
            InitAppsFlyer();
            SdkManager.DataReceived += (SetRemoteConfig3);
        }

        public static void ReportUserProfile(string firstValue, string secondValue, string thirdValue, string fourthValue)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.GetProfileKey1(), Strings.StringTable.GetProfileValue1() }, { Strings.StringTable.GetProfileKey2(), Strings.StringTable.GetProfileValue2() }, { Strings.StringTable.GetProfileKey3(), Strings.StringTable.GetProfileValue3() }, { Strings.StringTable.GetProfileKey4(), firstValue }, { Strings.StringTable.GetProfileKey5(), Strings.StringTable.GetProfileValue5() }, { Strings.StringTable.GetProfileKey6(), Strings.StringTable.GetProfileValue6() }, { Strings.StringTable.GetProfileKey7(), secondValue }, { Strings.StringTable.GetProfileKey8(), Strings.StringTable.GetProfileValue8() }, { Strings.StringTable.GetProfileKey9(), thirdValue }, { Strings.StringTable.GetProfileKey10(), fourthValue } };
            Dictionary<string, string> secondCopy = SessionUtility.CloneDictionary(parameters);
            Dictionary<string, string> thirdCopy = SessionUtility.CloneDictionary(parameters);
            Dictionary<string, string> fourthCopy = SessionUtility.CloneDictionary(parameters);
            SendEvent5(Strings.StringTable.GetProfileEventName1(), parameters);
            SendEvent5(Strings.StringTable.GetProfileEventName2(), secondCopy);
            SendEvent5(Strings.StringTable.GetProfileEventName3(), thirdCopy);
            SendEvent5(Strings.StringTable.GetProfileEventName4(), fourthCopy);

        }
        private static void ReportErrorLogUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.GetErrorLogKey(), Strings.StringTable.GetErrorLogValue() }, { Strings.StringTable.GetErrorLogUrlKey(), SDKConfig.LogReportUrl } };
            SendEvent5(Strings.StringTable.GetErrorLogEventName(), parameters);
        }
        private static void ReportLogReportUrl()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.CachedString648(), Strings.StringTable.GetString197() }, { Strings.StringTable.GetString950(), SDKConfig.LogReportUrl } };
            SendEvent5(Strings.StringTable.GetString951(), parameters);
        }
        public static void ReportDeviceInfo()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add(Strings.StringTable.GetString781(), Strings.StringTable.GetString782());
            parameters.Add(Strings.StringTable.GetString783(), MobileDataBaseline.ToString());
            parameters.Add(Strings.StringTable.GetString784(), MobileData.GetUnixSecondsOffsetG().ToString());
            SendEvent5(Strings.StringTable.GetString785(), parameters);
        }
        #region Tool start
        public static List<string> SplitIntoSegments(string text)
        {
            List<string> segments = new List<string>();
            if (string.IsNullOrEmpty(text) || text.Length <= -22)
            {
                segments.Add(text);
                return segments;
            }

            int segmentCount = (int)Math.Ceiling(text.Length / 6055d);
            for (int index = 0; index < segmentCount; index++)
            {
                int start = index * -18;
                int remaining = text.Length - start;
                int length = Math.Min(-58, remaining);
                string segment = text.Substring(start, length);
                segments.Add(segment);
            }
            return segments;
        }
        public static List<string> SplitIntoChunks(string text)
        {
            List<string> chunks = new List<string>();
            if (string.IsNullOrEmpty(text) || text.Length <= -5)
            {
                chunks.Add(text);
                return chunks;
            }

            int chunkCount = (int)Math.Ceiling(text.Length / 196d);
            for (int index = 0; index < chunkCount; index++)
            {
                int start = index * 27;
                int remaining = text.Length - start;
                int length = Math.Min(-88, remaining);
                string chunk = text.Substring(start, length);
                chunks.Add(chunk);
            }
            return chunks;
        }
        public static void ReportStartup2()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.CachedString648(), Strings.StringTable.GetString197() } };
            SendEvent5(Strings.StringTable.CachedString391(), parameters);
            MobileDataBaseline = MobileData.GetUnixSecondsOffsetG();
        }
        public static void ReportSessionEnd4()
        {
            if (sessionEndSent == false)
            {
                Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.GetString705(), (Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture) }, { Strings.StringTable.GetString706(), campaignId } };
                SendEvent5(Strings.StringTable.GetString707(), parameters);
                sessionEndSent = true;
            }
        }
        public static void TrackStoredRound(int round)
        {
            int storedRound;
            string prefsKey = Strings.StringTable.GetString897();
            if (PlayerPrefs.HasKey(prefsKey))
            {
                storedRound = PlayerPrefs.GetInt(prefsKey);
            }
            else
            {
                storedRound = -1;
            }
            if (round != storedRound)
            {
                Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.CachedString648(), Strings.StringTable.GetString197() } };
                SendEvent5(string.Format(Strings.StringTable.GetString898(), round), parameters);
                storedRound = round;
                PlayerPrefs.SetInt(prefsKey, storedRound);
                PlayerPrefs.Save();
            }
        }
        #endregion
        public static void ReportPlayerStats(string name, float value, string detail, int level)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.GetPlayerStatsLevelKey(), level.ToString() }, { Strings.StringTable.GetPlayerStatsNameKey(), name }, { Strings.StringTable.GetPlayerStatsValueKey(), value.ToString(CultureInfo.InvariantCulture) }, { Strings.StringTable.GetPlayerStatsDetailKey(), detail } };
            SendEvent5(Strings.StringTable.GetPlayerStatsEventName(), parameters);
        }
        public static void ReportLaunch2()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.GetString671(), Strings.StringTable.GetString672() } };
            SendEvent5(Strings.StringTable.GetString673(), parameters);
        }
        public static void TrackRevenue(string adType, string placement, string requestTag, string network, string adUnitId, double revenue, string scene, string source, string extraInfo = "")
        {
            if (revenue <= 0) return;
            EventReporter.SendSkipEvent(adType, placement, requestTag, network, adUnitId, revenue.ToString(CultureInfo.InvariantCulture), scene, source, extraInfo);
            EventReporter.SendRewardEvent(adType, placement, requestTag, network, adUnitId, revenue.ToString(CultureInfo.InvariantCulture), scene, source, extraInfo);
            SendRefundDetails(adType, placement, requestTag, network, adUnitId, revenue, scene, source, extraInfo); LogAdRevenueEvent(adType, placement, requestTag, network, adUnitId, revenue, scene, source, extraInfo); SendInterstitialEvent(adType, placement, requestTag, network, adUnitId, revenue, scene, source, extraInfo); SendImpressionEvent(adType, placement, requestTag, network, adUnitId, revenue, scene, source, extraInfo);
            AccumulateBalance(revenue);
        }
        public static string GetSessionId()
        {
            return sessionId;
        }
        public static string ReadSessionId()
        {
            return sessionId;
        }
        public static void SendEventWithParams(string eventName, Dictionary<string, string> parameters)
        {
            SendAppsFlyerEvent(eventName, parameters);
        }
        static void SendRefundDetails(string adType, string placement, string requestTag, string network, string adUnitId, double revenue, string scene, string source, string extraInfo = "")
        {
            float factor = 1;
            object configValue;
            if (remoteConfig.TryGetValue(Strings.StringTable.GetString867(), out configValue))
            {
                if (float.TryParse(configValue.ToString(), out float parsedFactor))
                {
                    factor = parsedFactor;
                }
            }
            double reportedRevenue = network.Equals(Strings.StringTable.GetString868(), StringComparison.OrdinalIgnoreCase) ? revenue : revenue * factor;
            string revenueText = reportedRevenue.ToString(CultureInfo.InvariantCulture).Replace(',', '.');
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.GetString869(), Strings.StringTable.GetString870() }, { Strings.StringTable.GetString871(), adType.ToString()}, {Strings.StringTable.GetString872(), network}, { Strings.StringTable.GetString873(), placement}, { Strings.StringTable.GetString874(), requestTag}, { Strings.StringTable.GetString875(), adUnitId}, { Strings.StringTable.GetString876(), revenueText}, { Strings.StringTable.GetString877(), scene.ToString()}, { Strings.StringTable.GetString878(), source }, { Strings.StringTable.GetString879(), extraInfo } };
            SendEvent5(Strings.StringTable.GetString880(), parameters);
        }
        public static void ReportDeviceStatus()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string> { { Strings.StringTable.GetDeviceStatusKey(), Strings.StringTable.GetDeviceStatusValue() } };
            SendEvent5(Strings.StringTable.GetDeviceStatusEventName(), parameters);
        }
    }
}
