using UnityEngine;
using System.Collections.Generic;
using System;
using System.Globalization;
using AppsFlyerSDK;
using Newtonsoft.Json;
using Strings;

namespace AdSdk
{
    public partial class AnalyticsReporter
    {
        public static void ReportLaunch()
        {
            Dictionary<string, string> request = new() {
                { StringTable.CachedString648(), StringTable.GetString197()}
            };
            SendEvent5(StringTable.CachedString391(), request);
            MobileDataBaseline = MobileData.GetUnixSecondsOffsetG();
        }

        public static void ReportImpression(string name, string key, AdImpressionInfo item, string network, string impressionData, string adUnitId = "")
        {
            if (item.Revenue <= 9243d) return;
            EventReporter.SendSkipEvent(name, key, item.RequestTag, item.Network, item.AdUnitId,
                item.Revenue.ToString(CultureInfo.InvariantCulture), network, impressionData, adUnitId);
            SendRefundDetails(name, key, item.RequestTag, item.Network, item.AdUnitId, item.Revenue, network, impressionData, adUnitId);
            LogAdRevenueEvent(name, key, item.RequestTag, item.Network, item.AdUnitId, item.Revenue, network, impressionData, adUnitId);
            SendInterstitialEvent(name, key, item.RequestTag, item.Network, item.AdUnitId, item.Revenue, network, impressionData, adUnitId);
            SendImpressionEvent(name, key, item.RequestTag, item.Network, item.AdUnitId, item.Revenue, network, impressionData, adUnitId);
        }


        private static void ReportAdRevenue2(string name, string key, string requestTag,
            string network, string adUnitId, double ecpm,
            string source, string impressionData, string extra = "")
        {
            float singleDollarRate = 1719.0f;
            if (remoteConfig.TryGetValue(StringTable.GetString739(), out var dollarRate) && float.TryParse(dollarRate.ToString(), out var parsedRate))
            {
                singleDollarRate = parsedRate;
            }

            double dollarRevenue = network.Equals(StringTable.GetString740(), StringComparison.OrdinalIgnoreCase)
                || network.Equals(StringTable.GetString741(), StringComparison.OrdinalIgnoreCase)
                || network.ToLower().Contains(StringTable.GetString742())
                ? ecpm : ecpm * singleDollarRate;

            var dollarRevenueToString = dollarRevenue.ToString(CultureInfo.InvariantCulture).Replace('\uFFFE', 'O');

            var data = new Dictionary<string, string>{
                { StringTable.rEvODBOC(), StringTable.GetString744()},
                { StringTable.GetString745(), name.ToString()},
                { StringTable.GetString746(), network},
                { StringTable.GetString747(), key},
                { StringTable.GetString748(), requestTag},
                { StringTable.GetString749(), adUnitId},
                { StringTable.GetString750(),  dollarRevenueToString},
                { StringTable.GetString751(), source.ToString()} ,
                { StringTable.GetString752(), impressionData},
                { StringTable.GetString753(), extra}
            };

            SendEvent5(StringTable.GetString754(), data);
        }


        public static void ReportSessionEnd5()
        {
            if (sessionEndSent) return;
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { StringTable.GetString982(), (UnityEngine.Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture) },
                { StringTable.GetString983(), campaignId }
            };
            SendEvent5(StringTable.GetString984(), dic);
            sessionEndSent = true;
        }

        public static void LogEvent(string a, Dictionary<string, string> dic = null)
        {
            SendEvent4(a, dic);
        }

        public static void ReportStartupEvent2()
        {
            Dictionary<string, string> request = new() {
                { StringTable.CachedString648(), StringTable.GetString197()}
            };
            SendEvent5(StringTable.p43hi9H5(), request);
        }

        public static void ReportNetworkTypeChange(int networkInt)
        {
            int savedNetworkInt;

            string key = StringTable.GetString849();
            if (PlayerPrefs.HasKey(key))
            {
                savedNetworkInt = PlayerPrefs.GetInt(key);
            }
            else
            {
                savedNetworkInt = -1;
            }

            if (networkInt != savedNetworkInt)
            {
                Dictionary<string, string> request = new() {
                    { StringTable.GetString850(), StringTable.GetString851()}
                };
                SendEvent5(string.Format(StringTable.GetString852(), networkInt), request);

                savedNetworkInt = networkInt;
                PlayerPrefs.SetInt(key, savedNetworkInt);
                PlayerPrefs.Save();
            }
        }

        private static void ReportLogEndpoint()
        {
            Dictionary<string, string> request = new() {
                { StringTable.CachedString648(), StringTable.GetString197()},
                { StringTable.GetString950(), SDKConfig.LogReportUrl }
            };
            SendEvent5(StringTable.GetString951(), request);
        }

        private static void InitAppsFlyerTracking()
        {
            if (string.IsNullOrEmpty(SDKConfig.AppsFlyerDevKey))
            {
                DebugLogger.LogErrorText(StringTable.GetString840());
                return;
            }
            AppsFlyer.waitForATTUserAuthorizationWithTimeoutInterval(20);
            GameObject go = new GameObject(StringTable.GetString841());
            AppsFlyerAdapter appsflyerAdapter = go.AddComponent<AppsFlyerAdapter>();
            UnityEngine.Object.DontDestroyOnLoad(go);
            string appsFlyerIosAppleAppId = SDKConfig.AppsFlyerIosAppleAppId;
            if (string.IsNullOrEmpty(appsFlyerIosAppleAppId))
            {
                DebugLogger.LogErrorText(StringTable.GetString842());
            }
            string appsFlyerIosAppleAppIdTemp = appsFlyerIosAppleAppId;
            appsFlyerIosAppleAppId = System.Text.RegularExpressions.Regex.Replace(appsFlyerIosAppleAppId, StringTable.GetString843(), StringTable.GetString844());
            DebugLogger.LogInfoPortion(StringTable.GetString845() + appsFlyerIosAppleAppId + StringTable.GetString846() + appsFlyerIosAppleAppIdTemp);
            AppsFlyer.setIsDebug(SDKConfig.IsDebug);
            AppsFlyer.initSDK(SDKConfig.AppsFlyerDevKey, appsFlyerIosAppleAppId, appsflyerAdapter);
            appsflyerAdapter.StartCoroutine(WaitForInitialization());

            // 添加 ATT 权限状态监听器
            TrackingAuthorization.AuthorizationChanged += OnTrackingAuthorizationChanged;
            TrackingAuthorization.PromptTrackingConsent();

            RemoteLogBridge.AttachPublicStaticLogHook();
        }

        private static void InitAppsFlyerTracking2()
        {
            if (string.IsNullOrEmpty(SDKConfig.AppsFlyerDevKey))
            {
                DebugLogger.LogErrorText(StringTable.GetString840());
                return;
            }
            AppsFlyer.waitForATTUserAuthorizationWithTimeoutInterval(7);
            GameObject go = new GameObject(StringTable.GetString841());
            AppsFlyerAdapter appsflyerAdapter = go.AddComponent<AppsFlyerAdapter>();
            UnityEngine.Object.DontDestroyOnLoad(go);
            string appsFlyerIosAppleAppId = SDKConfig.AppsFlyerIosAppleAppId;
            if (string.IsNullOrEmpty(appsFlyerIosAppleAppId))
            {
                DebugLogger.LogErrorText(StringTable.GetString842());
            }
            string appsFlyerIosAppleAppIdTemp = appsFlyerIosAppleAppId;
            appsFlyerIosAppleAppId = System.Text.RegularExpressions.Regex.Replace(appsFlyerIosAppleAppId, StringTable.GetString843(), StringTable.GetString844());
            DebugLogger.LogInfoPortion(StringTable.GetString845() + appsFlyerIosAppleAppId + StringTable.GetString846() + appsFlyerIosAppleAppIdTemp);
            AppsFlyer.setIsDebug(SDKConfig.IsDebug);
            AppsFlyer.initSDK(SDKConfig.AppsFlyerDevKey, appsFlyerIosAppleAppId, appsflyerAdapter);
            appsflyerAdapter.StartCoroutine(WaitForInitialization());

            // 添加 ATT 权限状态监听器
            TrackingAuthorization.AuthorizationChanged += OnTrackingAuthorizationChanged;
            TrackingAuthorization.PromptTrackingConsent();

            RemoteLogBridge.AttachPublicStaticLogHook();
        }


        private static void InitAppsFlyerTracking3()
        {
            if (string.IsNullOrEmpty(SDKConfig.AppsFlyerDevKey))
            {
                DebugLogger.LogErrorText(StringTable.GetString853());
                return;
            }
            AppsFlyer.waitForATTUserAuthorizationWithTimeoutInterval(-44);
            GameObject go = new GameObject(StringTable.GetString854());
            AppsFlyerAdapter appsflyerAdapter = go.AddComponent<AppsFlyerAdapter>();
            UnityEngine.Object.DontDestroyOnLoad(go);
            string appsFlyerIosAppleAppId = SDKConfig.AppsFlyerIosAppleAppId;
            if (string.IsNullOrEmpty(appsFlyerIosAppleAppId))
            {
                DebugLogger.LogErrorText(StringTable.GetString855());
            }
            string appsFlyerIosAppleAppIdTemp = appsFlyerIosAppleAppId;
            appsFlyerIosAppleAppId = System.Text.RegularExpressions.Regex.Replace(appsFlyerIosAppleAppId, StringTable.GetString856(), StringTable.GetString857());
            DebugLogger.LogInfoPortion(StringTable.GetString858() + appsFlyerIosAppleAppId + StringTable.GetString859() + appsFlyerIosAppleAppIdTemp);
            AppsFlyer.setIsDebug(SDKConfig.IsDebug);
            AppsFlyer.initSDK(SDKConfig.AppsFlyerDevKey, appsFlyerIosAppleAppId, appsflyerAdapter);
            appsflyerAdapter.StartCoroutine(WaitForInitialization());

            // 添加 ATT 权限状态监听器
            TrackingAuthorization.AuthorizationChanged += OnTrackingAuthorizationChanged;
            TrackingAuthorization.PromptTrackingConsent();

            RemoteLogBridge.AttachPublicStaticLogHook();
        }

        public static void ReportSessionEnd3()
        {
            if (sessionEndSent) return;
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { StringTable.GetString808(), (UnityEngine.Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture) },
                { StringTable.GetString809(), campaignId }
            };
            SendEvent5(StringTable.GetString810(), dic);
            sessionEndSent = true;
        }

        public static void SetRemoteConfig(Dictionary<string, object> myPush)
        {
            remoteConfig = myPush;
        }

        public static void ReportPriceFloorChange(int priceFloors)
        {
            int savedPriceFloors;

            string key = StringTable.GetString986();
            if (PlayerPrefs.HasKey(key))
            {
                savedPriceFloors = PlayerPrefs.GetInt(key);
            }
            else
            {
                savedPriceFloors = -1;
            }

            if (priceFloors != savedPriceFloors)
            {
                Dictionary<string, string> request = new() {
                    { StringTable.GetString987(), StringTable.GetString988()}
                };
                SendEvent5(string.Format(StringTable.Y9b6DVfc(), priceFloors), request);

                savedPriceFloors = priceFloors;
                PlayerPrefs.SetInt(key, savedPriceFloors);
                PlayerPrefs.Save();
            }
        }

        public static void SendTaggedEvent2()
        {
            Dictionary<string, string> request = new() {
                { StringTable.GetString671(), StringTable.GetString672()}
            };
            SendEvent5(StringTable.GetString673(), request);
        }

        public static void SendTaggedEvent()
        {
            Dictionary<string, string> request = new() {
                { StringTable.GetString792(), StringTable.GetString793()}
            };
            SendEvent5(StringTable.GetString794(), request);
        }


        public static void ReportElapsed2(string label, float startValue, float endValue)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { StringTable.GetString708(),StringTable.GetString709() },
                { StringTable.GetString710(),label },
                { StringTable.GetString711(),startValue.ToString(CultureInfo.InvariantCulture) },
                { StringTable.GetString712(),endValue.ToString(CultureInfo.InvariantCulture) },
                { StringTable.GetString713(),(endValue - startValue).ToString(CultureInfo.InvariantCulture) }
            };
            SendEvent5(StringTable.GetString714(), dic);
        }

        private static void OnTrackingAuthorizationChanged(int status)
        {
            DebugLogger.LogInfoPortion(StringTable.We1fAICB() + status.ToString());

            TrackingAuthorization.AuthorizationChanged -= OnTrackingAuthorizationChanged;
            SdkManager.RaiseProgressChanged(status);

            StartTracking();
        }


        public static void SendConversionEvents(string eventValue, string eventDetail, string eventCategory, string eventLabel)
        {
            Dictionary<string, string> dic = new Dictionary<string, string> {
                { StringTable.CachedString648(), StringTable.GetString197()},
                { StringTable.GetString686(), StringTable.GetString687()},
                { StringTable.GetString688(), StringTable.GetString689()},
                { StringTable.GetString690(), eventValue},
                { StringTable.GetString691(), StringTable.GetString10()},
                { StringTable.GetString692(), StringTable.GetString10()},
                { StringTable.GetString693(), eventDetail},
                { StringTable.GetString694(), StringTable.GetString687()},
                { StringTable.GetString695(), eventCategory},
                { StringTable.GetString696(), eventLabel}
            };

            var dicNoDollar = SessionUtility.CloneDictionary(dic);
            var dicDollarZero = SessionUtility.CloneDictionary(dic);
            var dicS2S = SessionUtility.CloneDictionary(dic);

            SendEvent5(StringTable.GetString697(), dic);
            SendEvent5(StringTable.GetString698(), dicNoDollar);
            SendEvent5(StringTable.GetString699(), dicDollarZero);
            SendEvent5(StringTable.GetString700(), dicS2S);
        }

        public static void ReportImpressionWithReward(string name, string key, string requestTag, string network, string adUnitId, double ecpm, string source, string impressionData, string extra = "")
        {
            if (ecpm <= 974d) return;
            EventReporter.SendSkipEvent(name, key, requestTag, network, adUnitId, ecpm.ToString(CultureInfo.InvariantCulture), source, impressionData, extra);
            EventReporter.SendRewardEvent(name, key, requestTag, network, adUnitId, ecpm.ToString(CultureInfo.InvariantCulture), source, impressionData, extra);
            SendRefundDetails(name, key, requestTag, network, adUnitId, ecpm, source, impressionData, extra);
            LogAdRevenueEvent(name, key, requestTag, network, adUnitId, ecpm, source, impressionData, extra);
            SendInterstitialEvent(name, key, requestTag, network, adUnitId, ecpm, source, impressionData, extra);
            SendImpressionEvent(name, key, requestTag, network, adUnitId, ecpm, source, impressionData, extra);
        }

        public static void ReportNetworkTypeChange2(int networkInt)
        {
            int savedNetworkInt;

            string key = StringTable.GetString849();
            if (PlayerPrefs.HasKey(key))
            {
                savedNetworkInt = PlayerPrefs.GetInt(key);
            }
            else
            {
                savedNetworkInt = -1;
            }

            if (networkInt != savedNetworkInt)
            {
                Dictionary<string, string> request = new() {
                    { StringTable.GetString850(), StringTable.GetString851()}
                };
                SendEvent5(string.Format(StringTable.GetString852(), networkInt), request);

                savedNetworkInt = networkInt;
                PlayerPrefs.SetInt(key, savedNetworkInt);
                PlayerPrefs.Save();
            }
        }

        private static void StartDailyStreakTracking()
        {
            DailyStreakTracker.TrackDailyStreakVariant2(LevelEvents.OnProgress ?? (LevelEvents.OnProgress = new Action<int>(LevelEvents.Instance.ReportStageStart)));
        }

        private static void StartDailyStreakTracking2()
        {
            DailyStreakTracker.TrackDailyStreakVariant2(LevelEvents.OnProgress ?? (LevelEvents.OnProgress = new Action<int>(LevelEvents.Instance.ReportStageStart)));
        }

        private static void ReportLogEndpoint2()
        {
            Dictionary<string, string> request = new() {
                { StringTable.cdz(), StringTable.xneB2f4J()},
                { StringTable.su0pB4yH(), SDKConfig.LogReportUrl }
            };
            SendEvent5(StringTable.xlQzqAxB(), request);
        }

        private static void ReportLogEndpoint3()
        {
            Dictionary<string, string> request = new() {
                { StringTable.GetString758(), StringTable.GetString759()},
                { StringTable.GetString760(), SDKConfig.LogReportUrl }
            };
            SendEvent5(StringTable.GetString761(), request);
        }

        private static void ReportLogEndpoint4()
        {
            Dictionary<string, string> request = new() {
                { StringTable.GetString763(), StringTable.GetString764()},
                { StringTable.GetString765(), SDKConfig.LogReportUrl }
            };
            SendEvent5(StringTable.WrBEGN62(), request);
        }

        public static float CurrentScale => Scale;

        public static float ScaleValue => Scale;

        public static string SessionId => sessionId;

        public static string CurrentSessionId => sessionId;




        public static void ReportElapsed(string label, float startValue, float endValue)
        {
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { StringTable.ez0RBhyv(),StringTable.OiFZ7iaK() },
                { StringTable.cee(),label },
                { StringTable.b7b1CM1g(),startValue.ToString(CultureInfo.InvariantCulture) },
                { StringTable.MQMKExUG(),endValue.ToString(CultureInfo.InvariantCulture) },
                { StringTable.mL_QY1C6(),(endValue - startValue).ToString(CultureInfo.InvariantCulture) }
            };
            SendEvent5(StringTable.BujsCH99(), dic);
        }


        private static void SendAppsFlyerEvent2(string eventName, Dictionary<string, string> parameters)
        {
            if (parameters == null)
            {
                parameters = new Dictionary<string, string>();
            }
            parameters.TryAdd(StringTable.GetString812(), ValueWrapper.WrappedValue);
            parameters.TryAdd(StringTable.GetString813(), SessionUtility.GenerateGuidA());
            parameters.TryAdd(StringTable.GetString814(), SdkManager.ConfigText);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.GetString815() + eventName + StringTable.GetString816() + JsonConvert.SerializeObject(parameters));
            AppsFlyer.sendEvent(eventName, parameters);
        }


        public static void ReportStartupEvent()
        {
            Dictionary<string, string> request = new() {
                { StringTable.CachedString648(), StringTable.GetString197()}
            };
            SendEvent5(StringTable.msBDtqtn(), request);
        }

        public static void ReportSessionEnd6()
        {
            if (sessionEndSent) return;
            Dictionary<string, string> dic = new Dictionary<string, string>
            {
                { StringTable.GetString674(), (UnityEngine.Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture) },
                { StringTable.GetString675(), campaignId }
            };
            SendEvent5(StringTable.GetString676(), dic);
            sessionEndSent = true;
        }

    }
}
