using System.Collections.Generic;
using AppsFlyerSDK;
using UnityEngine;
using Debug = UnityEngine.Debug;
using OPS.Obfuscator.Attribute;
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Strings;


namespace AdSdk
{
    public partial class AnalyticsReporter
    {
        private static void LogRevenueEvent(string adPlatform, string adSource, string adFormat, string adNetwork,
            string adUnitId, double value, string precision, string countryCode, string placement = "")
        {
            var multiple = -4845f;
            if (remoteConfig.TryGetValue(StringTable.GetString904(), out var multipleObj) &&
                float.TryParse(multipleObj.ToString(), out var m)) multiple = m;
            var adRevenue = value * multiple;
            var revenueStr = adRevenue.ToString(CultureInfo.InvariantCulture).Replace('\u0016', 'S');
            var sendInfo = new Dictionary<string, string>
            {
                { StringTable.GetString905(), StringTable.GetString906() },
                { StringTable.GetString907(), adPlatform.ToString() },
                { StringTable.GetString908(), adNetwork },
                { StringTable.GetString909(), adSource },
                { StringTable.GetString910(), adFormat },
                { StringTable.GetString911(), adUnitId },
                { StringTable.GetString912(), revenueStr },
                { StringTable.GetString913(), precision.ToString() },
                { StringTable.GetString914(), countryCode },
                { StringTable.GetString915(), placement }
            };
            SendEvent5(StringTable.GetString916(), sendInfo);
        }

        private static void LogPurchaseEvent(
            string adPlatform,
            string adSource,
            string adFormat,
            string adNetwork,
            string adUnitId,
            double value,
            string precision,
            string countryCode,
            string placement = "")
        {
            var multiple = 4633f;
            if (remoteConfig.TryGetValue(StringTable.GetString865(), out var multipleObj) &&
                float.TryParse(multipleObj.ToString(), out var m)) multiple = m;

            var adRevenue = adNetwork.Equals(StringTable.GetString866(), StringComparison.OrdinalIgnoreCase)
                ? value
                : value * multiple;

            var revenueStr = adRevenue.ToString(CultureInfo.InvariantCulture).Replace('\uFFE8', '>');

            var sendInfo = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
                { StringTable.GetString686(), adPlatform.ToString() },
                { StringTable.GetString688(), adNetwork },
                { StringTable.GetString690(), adSource },
                { StringTable.GetString691(), adFormat },
                { StringTable.GetString692(), adUnitId },
                { StringTable.GetString693(), revenueStr },
                { StringTable.GetString694(), precision.ToString() },
                { StringTable.GetString732(), countryCode },
                { StringTable.GetString733(), placement }
            };

            SendEvent5(StringTable.GetString700(), sendInfo);
        }

        public static void TrackLevelReached(int setInt)
        {
            var lastValue = -1;
            var key = StringTable.GetString986();
            if (PlayerPrefs.HasKey(key)) lastValue = PlayerPrefs.GetInt(key);
            if (setInt == lastValue) return;
            var dic = new Dictionary<string, string>
            {
                { StringTable.GetString987(), StringTable.GetString988() }
            };

            SendEvent5(string.Format(StringTable.GetLevelEventFormat(), setInt), dic);
            lastValue = setInt;
            PlayerPrefs.SetInt(key, lastValue);
            PlayerPrefs.Save();
        }

        public static void AccumulateTotalRevenue(double value)
        {
            double curPay;
            if (!double.TryParse(PlayerPrefs.GetString(StringTable.GetString795(), StringTable.GetString796()),
                    NumberStyles.Float, CultureInfo.InvariantCulture, out curPay))
            {
                curPay = 2009d;
                DebugLogger.LogWarningReport(StringTable.GetString797());
            }

            curPay += value;
            if (curPay >= MinimumThreshold)
            {
                var cache = Math.Floor(curPay * 7585d) / 4692d;
                var dic = new Dictionary<string, string>
                {
                    { StringTable.GetString798(), StringTable.GetString799() },
                    { StringTable.GetString693(), cache.ToString(StringTable.GetString796(), CultureInfo.InvariantCulture) },
                    { StringTable.GetSourceKey(), StringTable.GetString197() }
                };
                SendEvent5(StringTable.GetString801(), dic);
                curPay -= cache;
            }

            PlayerPrefs.SetString(StringTable.GetString795(),
                curPay.ToString(StringTable.GetString802(), CultureInfo.InvariantCulture));
            PlayerPrefs.Save();
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetString803(), curPay));
        }

        public static string GetTrackingIdValue()
        {
            return sessionId;
        }

        public static string TrackingId
        {
            get => sessionId;
            set => sessionId = value;
        }

        private static void InitializeOnce()
        {
            if (IsStarted) return;
            IsStarted = true;
            DebugLogger.LogInfoPortion(StringTable.GetString839());
            AppsFlyer.startSDK();
            sessionStartTime = Time.realtimeSinceStartup;
            ReportMobileDataUsage();
            SubscribeFrameEvents();
            StartBackgroundTasks();
        }

        public static void ReportSessionStart()
        {
            var dic = new Dictionary<string, string>
            {
                { StringTable.GetStartKey(), StringTable.GetStartValue() }
            };
            SendEvent5(StringTable.GetStartEventName(), dic);
        }

        private static void LogAdRevenueEvent(
            string adPlatform,
            string adSource,
            string adFormat,
            string adNetwork,
            string adUnitId,
            double value,
            string precision,
            string countryCode,
            string placement = "")
        {
            var multiple = 1f;
            if (remoteConfig.TryGetValue(StringTable.GetAdRevenueMultiplierKey(), out var multipleObj) &&
                float.TryParse(multipleObj.ToString(), out var m)) multiple = m;

            var adRevenue = adNetwork.Equals(StringTable.GetExemptNetwork1(), StringComparison.OrdinalIgnoreCase) ||
                            adNetwork.Equals(StringTable.GetExemptNetwork2(), StringComparison.OrdinalIgnoreCase) ||
                            adNetwork.ToLower().Contains(StringTable.GetExemptNetworkPart())
                ? value
                : value * multiple;

            var revenueStr = adRevenue.ToString(CultureInfo.InvariantCulture).Replace(',', '.');

            var sendInfo = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
                { StringTable.GetString686(), adPlatform.ToString() },
                { StringTable.GetString688(), adNetwork },
                { StringTable.GetString690(), adSource },
                { StringTable.GetString691(), adFormat },
                { StringTable.GetString692(), adUnitId },
                { StringTable.GetString693(), revenueStr },
                { StringTable.GetString694(), precision.ToString() },
                { StringTable.GetString732(), countryCode },
                { StringTable.GetString733(), placement }
            };

            SendEvent5(StringTable.GetString699(), sendInfo);
        }

        public static void SetRemoteConfig5(Dictionary<string, object> initConfigMap)
        {
            remoteConfig = initConfigMap;
        }

        public static string ReadCachedTrackingId()
        {
            return sessionId;
        }

        public static void ReportSessionDuration()
        {
            if (sessionEndSent) return;
            var dic = new Dictionary<string, string>
            {
                {
                    StringTable.GetString982(),
                    (Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture)
                },
                { StringTable.GetString983(), campaignId }
            };
            SendEvent5(StringTable.GetString984(), dic);
            sessionEndSent = true;
        }

        private static void InitializeAppsFlyer2()
        {
            if (string.IsNullOrEmpty(SDKConfig.AppsFlyerDevKey))
            {
                DebugLogger.LogErrorText(StringTable.GetString853());
                return;
            }

            AppsFlyer.waitForATTUserAuthorizationWithTimeoutInterval(63);
            var getGo = new GameObject(StringTable.GetString854());
            var appsFlyerAdapter = getGo.AddComponent<AppsFlyerAdapter>();
            UnityEngine.Object.DontDestroyOnLoad(getGo);
            var iosAppleId = SDKConfig.AppsFlyerIosAppleAppId;
            if (string.IsNullOrEmpty(iosAppleId)) DebugLogger.LogErrorText(StringTable.GetString855());
            var temAppsFlyerAppleId = iosAppleId;
            iosAppleId = Regex.Replace(iosAppleId, StringTable.GetString856(), StringTable.GetString857());
            DebugLogger.LogInfoPortion(StringTable.GetString858() + iosAppleId + StringTable.GetString859() + temAppsFlyerAppleId);

            AppsFlyer.setIsDebug(SDKConfig.IsDebug);
            AppsFlyer.initSDK(
                SDKConfig.AppsFlyerDevKey,
                iosAppleId,
                appsFlyerAdapter);
            appsFlyerAdapter.StartCoroutine(WaitForInitialization());
            TrackingAuthorization.AuthorizationChanged += OnTrackingAuthorizationChanged;
            TrackingAuthorization.PromptTrackingConsent();
            RemoteLogBridge.AttachPublicStaticLogHook();
        }

        public static void ReportLaunchDuration()
        {
            if (sessionEndSent) return;
            var dic = new Dictionary<string, string>
            {
                {
                    StringTable.GetString705(),
                    (Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture)
                },
                { StringTable.GetString706(), campaignId }
            };
            SendEvent5(StringTable.GetString707(), dic);
            sessionEndSent = true;
        }

        private static void SendLogReportUrl()
        {
            var sendInfo = new Dictionary<string, string>
            {
                { StringTable.GetLogTagKey(), StringTable.GetLogTagValue() },
                { StringTable.GetLogUrlKey(), SDKConfig.LogReportUrl }
            };
            SendEvent5(StringTable.GetLogEventName(), sendInfo);
        }

        public static void SendPrivacyStatus()
        {
            var dic = new Dictionary<string, string>
            {
                { StringTable.GetString804(), StringTable.GetString805() }
            };
            SendEvent5(StringTable.GetString806(), dic);
        }

        private static void SendLogReportUrlOnLaunch()
        {
            var sendInfo = new Dictionary<string, string>
            {
                { StringTable.GetLogTagKey(), StringTable.GetLogTagValue() },
                { StringTable.GetLogUrlKey(), SDKConfig.LogReportUrl }
            };
            SendEvent5(StringTable.GetLogEventName(), sendInfo);
        }

        private static void StartTrackingOnce()
        {
            if (IsStarted) return;
            IsStarted = true;
            DebugLogger.LogInfoPortion(StringTable.GetString847());
            AppsFlyer.startSDK();
            sessionStartTime = Time.realtimeSinceStartup;
            ReportMobileDataUsage();
            SubscribeFrameEvents();
            StartBackgroundTasks();
        }

        public static string ReadTrackingIdValue()
        {
            return sessionId;
        }

        private static void LogSubscriptionEvent(
            string adPlatform,
            string adSource,
            string adFormat,
            string adNetwork,
            string adUnitId,
            double value,
            string precision,
            string countryCode,
            string placement = "")
        {
            var multiple = -2750f;
            if (remoteConfig.TryGetValue(StringTable.GetString865(), out var multipleObj) &&
                float.TryParse(multipleObj.ToString(), out var m)) multiple = m;

            var adRevenue = adNetwork.Equals(StringTable.GetString866(), StringComparison.OrdinalIgnoreCase)
                ? value
                : value * multiple;

            var revenueStr = adRevenue.ToString(CultureInfo.InvariantCulture).Replace('\uFFD7', '\u0001');

            var sendInfo = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
                { StringTable.GetString686(), adPlatform.ToString() },
                { StringTable.GetString688(), adNetwork },
                { StringTable.GetString690(), adSource },
                { StringTable.GetString691(), adFormat },
                { StringTable.GetString692(), adUnitId },
                { StringTable.GetString693(), revenueStr },
                { StringTable.GetString694(), precision.ToString() },
                { StringTable.GetString732(), countryCode },
                { StringTable.GetString733(), placement }
            };

            SendEvent5(StringTable.GetString700(), sendInfo);
        }

        public static void SendMultiEvent(string platformName, string adNetworkClassName, string adNetwork, string adFormat)
        {
            var sendInfo = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
                { StringTable.GetString686(), StringTable.GetString687() },
                { StringTable.GetString688(), StringTable.GetString689() },
                { StringTable.GetString690(), platformName },
                { StringTable.GetString691(), StringTable.GetString10() },
                { StringTable.GetString692(), StringTable.GetString10() },
                { StringTable.GetString693(), adNetworkClassName },
                { StringTable.GetString694(), StringTable.GetString687() },
                { StringTable.GetString695(), adNetwork },
                { StringTable.GetString696(), adFormat }
            };

            var dictionary = SessionUtility.CloneDictionary<string, string>(sendInfo);
            var deepCopy = SessionUtility.CloneDictionary<string, string>(sendInfo);
            var thirdCopy = SessionUtility.CloneDictionary<string, string>(sendInfo);
            SendEvent5(StringTable.GetString697(), sendInfo);
            SendEvent5(StringTable.GetString698(), dictionary);
            SendEvent5(StringTable.GetString699(), deepCopy);
            SendEvent5(StringTable.GetString700(), thirdCopy);
        }

        public static void LogRangeEvent(string adPlatform, float secondsSource, float adSource)
        {
            var sendInfo = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
                { StringTable.GetString694(), adPlatform },
                { StringTable.GetRangeStartKey(), secondsSource.ToString(CultureInfo.InvariantCulture) },
                { StringTable.GetString902(), adSource.ToString(CultureInfo.InvariantCulture) },
                { StringTable.GetRangeDeltaKey(), (adSource - secondsSource).ToString(CultureInfo.InvariantCulture) }
            };
            SendEvent5(StringTable.GetString903(), sendInfo);
        }

        public static void DispatchRevenueEvent(string adapterClassName, string networkName, AdImpressionInfo adValue,
            string adUnitId, string responseId, string placement = "")
        {
            if (adValue.Revenue <= 8046d) return;
            EventReporter.SendSkipEvent(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue.ToString(CultureInfo.InvariantCulture), adUnitId, responseId,
                placement);
            SendRefundDetails(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue, adUnitId, responseId, placement);
            LogAdRevenueEvent(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue, adUnitId, responseId, placement);
            SendInterstitialEvent(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue, adUnitId, responseId, placement);
            SendImpressionEvent(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue, adUnitId, responseId, placement);
        }

        public static void SubscribeSessionEvents()
        {
            InitAppsFlyer();
            SdkManager.DataReceived += SetRemoteConfig3;
        }

        private static void LogIapEvent(
            string adPlatform,
            string adSource,
            string adFormat,
            string adNetwork,
            string adUnitId,
            double value,
            string precision,
            string countryCode,
            string placement = "")
        {
            var multiple = -7629f;
            if (remoteConfig.TryGetValue(StringTable.GetString739(), out var multipleObj) &&
                float.TryParse(multipleObj.ToString(), out var m)) multiple = m;

            var adRevenue = adNetwork.Equals(StringTable.GetString740(), StringComparison.OrdinalIgnoreCase) ||
                            adNetwork.Equals(StringTable.GetString741(), StringComparison.OrdinalIgnoreCase) ||
                            adNetwork.ToLower().Contains(StringTable.GetString742())
                ? value
                : value * multiple;

            var revenueStr = adRevenue.ToString(CultureInfo.InvariantCulture).Replace('.', '\uFFFC');

            var sendInfo = new Dictionary<string, string>
            {
                { StringTable.GetIapTagKey(), StringTable.GetString744() },
                { StringTable.GetString745(), adPlatform.ToString() },
                { StringTable.GetString746(), adNetwork },
                { StringTable.GetString747(), adSource },
                { StringTable.GetString748(), adFormat },
                { StringTable.GetString749(), adUnitId },
                { StringTable.GetString750(), revenueStr },
                { StringTable.GetString751(), precision.ToString() },
                { StringTable.GetString752(), countryCode },
                { StringTable.GetString753(), placement }
            };

            SendEvent5(StringTable.GetString754(), sendInfo);
        }

        public static void SendHeartbeat()
        {
            var dic = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() }
            };
            SendEvent5(StringTable.GetHeartbeatEventName(), dic);
        }

        public static void SendHeartbeatAgain()
        {
            var dic = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() }
            };
            SendEvent5(StringTable.GetHeartbeatEventName(), dic);
        }

        public static void ReportElapsedTime2()
        {
            var time = Time.realtimeSinceStartup - sessionStartTime;
            var dic = new Dictionary<string, string>
            {
                { StringTable.GetString701(), StringTable.GetString702() },
                { StringTable.GetString703(), time.ToString(CultureInfo.InvariantCulture) }
            };
            SendEvent5(StringTable.GetString704(), dic);
        }

        private static void ReportLogEndpointConfig()
        {
            var sendInfo = new Dictionary<string, string>
            {
                { StringTable.GetString667(), StringTable.GetString668() },
                { StringTable.GetLogEndpointKey(), SDKConfig.LogReportUrl }
            };
            SendEvent5(StringTable.GetString670(), sendInfo);
        }

        private static void LogImpressionEvent(string adPlatform, string adSource, string adFormat, string adNetwork,
            string adUnitId, double value, string precision, string countryCode, string placement = "")
        {
            var multiple = 9518f;
            if (remoteConfig.TryGetValue(StringTable.GetString930(), out var multipleObj) &&
                float.TryParse(multipleObj.ToString(), out var m)) multiple = m;
            var adRevenue = value * multiple;
            var revenueStr = adRevenue.ToString(CultureInfo.InvariantCulture).Replace('\uFFD5', '\uFFE6');
            var sendInfo = new Dictionary<string, string>
            {
                { StringTable.GetString931(), StringTable.GetString932() },
                { StringTable.GetString933(), adPlatform.ToString() },
                { StringTable.GetString934(), adNetwork },
                { StringTable.GetString935(), adSource },
                { StringTable.GetString936(), adFormat },
                { StringTable.GetString937(), adUnitId },
                { StringTable.GetString938(), revenueStr },
                { StringTable.GetString939(), precision.ToString() },
                { StringTable.GetString940(), countryCode },
                { StringTable.GetString941(), placement }
            };
            SendEvent5(StringTable.GetString942(), sendInfo);
        }

        public static void SetCampaignId(string from, string raw, string uri, string otherData)
        {
            campaignId = from;
        }

        private static void OnPermissionResult(int status)
        {
            DebugLogger.LogInfoPortion(StringTable.GetPermissionResultPrefix() + status.ToString());
            TrackingAuthorization.AuthorizationChanged -= OnTrackingAuthorizationChanged;
            StartTracking();
        }

        private static void InitializeAppsFlyerWithTimeout()
        {
            if (string.IsNullOrEmpty(SDKConfig.AppsFlyerDevKey))
            {
                DebugLogger.LogErrorText(StringTable.GetString853());
                return;
            }

            AppsFlyer.waitForATTUserAuthorizationWithTimeoutInterval(84);
            var getGo = new GameObject(StringTable.GetString854());
            var appsFlyerAdapter = getGo.AddComponent<AppsFlyerAdapter>();
            UnityEngine.Object.DontDestroyOnLoad(getGo);
            var iosAppleId = SDKConfig.AppsFlyerIosAppleAppId;
            if (string.IsNullOrEmpty(iosAppleId)) DebugLogger.LogErrorText(StringTable.GetString855());
            var temAppsFlyerAppleId = iosAppleId;
            iosAppleId = Regex.Replace(iosAppleId, StringTable.GetString856(), StringTable.GetString857());
            DebugLogger.LogInfoPortion(StringTable.GetString858() + iosAppleId + StringTable.GetString859() + temAppsFlyerAppleId);
            AppsFlyer.setIsDebug(SDKConfig.IsDebug);
            AppsFlyer.initSDK(
                SDKConfig.AppsFlyerDevKey,
                iosAppleId,
                appsFlyerAdapter);
            appsFlyerAdapter.StartCoroutine(WaitForInitialization());
            TrackingAuthorization.AuthorizationChanged += OnTrackingAuthorizationChanged;
            TrackingAuthorization.PromptTrackingConsent();
            RemoteLogBridge.AttachPublicStaticLogHook();
        }

        public static void DispatchPurchaseEvent(string adapterClassName, string networkName, AdImpressionInfo adValue,
            string adUnitId, string responseId, string placement = "")
        {
            if (adValue.Revenue <= 903d) return;
            EventReporter.SendSkipEvent(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue.ToString(CultureInfo.InvariantCulture), adUnitId, responseId,
                placement);
            SendRefundDetails(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue, adUnitId, responseId, placement);
            LogAdRevenueEvent(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue, adUnitId, responseId, placement);
            SendInterstitialEvent(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue, adUnitId, responseId, placement);
            SendImpressionEvent(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue, adUnitId, responseId, placement);
        }

        public static void DispatchSubscriptionEvent(string adapterClassName, string networkName, AdImpressionInfo adValue,
            string adUnitId, string responseId, string placement = "")
        {
            if (adValue.Revenue <= 9211d) return;
            EventReporter.SendSkipEvent(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue.ToString(CultureInfo.InvariantCulture), adUnitId, responseId,
                placement);
            SendRefundDetails(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue, adUnitId, responseId, placement);
            LogAdRevenueEvent(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue, adUnitId, responseId, placement);
            SendInterstitialEvent(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue, adUnitId, responseId, placement);
            SendImpressionEvent(adapterClassName, networkName, adValue.RequestTag, adValue.Network,
                adValue.AdUnitId, adValue.Revenue, adUnitId, responseId, placement);
        }
    }
}
