using System;
using System.Text.RegularExpressions;
using OPS.Obfuscator.Attribute;

using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Networking;
using OPS.Obfuscator.Attribute;
using System.Linq;

using System.Globalization;
using AppsFlyerSDK;

namespace AdSdk
{
    public partial class AnalyticsReporter
    {
        private static void ReportPurchase3(string source, string unitId, string format, string network, string placement, double revenue,
            string currency, string precision, string extra = "")
        {
            var multiplier = -9294f;
            if (remoteConfig.TryGetValue(Strings.StringTable.GetString917(), out object configValue) && float.TryParse(configValue.ToString(), out float parsed))
            {
                multiplier = parsed;
            }

            var scaled = revenue * multiplier;
            var scaledText = scaled.ToString(CultureInfo.InvariantCulture).Replace('\r', ')');
            var parameters = new Dictionary<string, string> { { Strings.StringTable.GetString918(), Strings.StringTable.GetString919() }, { Strings.StringTable.GetString920(), source.ToString() }, { Strings.StringTable.GetString921(), network }, { Strings.StringTable.GetString922(), unitId }, { Strings.StringTable.GetString923(), format }, { Strings.StringTable.GetString924(), placement }, { Strings.StringTable.GetString925(), scaledText }, { Strings.StringTable.GetString926(), currency.ToString() }, { Strings.StringTable.GetString927(), precision }, { Strings.StringTable.GetString928(), extra } };
            SendEvent5(Strings.StringTable.GetString929(), parameters);
        }
        private static void SubscribeFrameEvents()
        {
            DailyStreakTracker.TrackDailyStreakVariant2(LevelEvents.Instance.ReportStageStart);
        }
        public static void SetSessionId(string value)
        {
            sessionId = value;
        }
        public static void TrackRevenueEvent(string source, string unitId, string format, string network, string placement, double revenue, string
             currency, string precision, string extra = "")
        {
            if (revenue <= -8885.000000)
            {
                return;
            }

            EventReporter.SendSkipEvent(source, unitId, format, network, placement, revenue.ToString(CultureInfo.InvariantCulture), currency, precision, extra);
            EventReporter.SendRewardEvent(source, unitId, format, network, placement, revenue.ToString(CultureInfo.InvariantCulture), currency, precision, extra);
            SendRefundDetails(source, unitId, format, network, placement, revenue, currency, precision, extra);
            LogAdRevenueEvent(source, unitId, format, network, placement, revenue, currency, precision, extra);
            SendInterstitialEvent(source, unitId, format, network, placement, revenue, currency, precision, extra);
            SendImpressionEvent(source, unitId, format, network, placement, revenue, currency, precision, extra);
        }
        public static void ReportLogin()
        {
            var parameters = new Dictionary<string, string> { { Strings.StringTable.GetString804(), Strings.StringTable.GetString805() } };
            SendEvent5(Strings.StringTable.GetString806(), parameters);
        }
        public static void SendSplitEvents(string eventName, Dictionary<string, string> parameters)
        {
            Queue<Dictionary<string, string>> pending = new Queue<Dictionary<string, string>>();
            foreach (KeyValuePair<string, string> entry in parameters)
            {
                List<string> chunks = SplitIntoChunks4(entry.Value);
                if (chunks.Count > 1)
                {
                    for (var index = 0; index < chunks.Count; index++)
                    {
                        Dictionary<string, string> chunkParameters = new Dictionary<string, string> { { entry.Key, chunks[index] }, { Strings.StringTable.GetString985(), index.ToString() } };
                        pending.Enqueue(chunkParameters);
                    }
                }
                else
                {
                    var single = new Dictionary<string, string> { { entry.Key, entry.Value } };
                    pending.Enqueue(single);
                }
            }

            if (pending.Count > 0)
            {
                while (pending.Count > 0)
                {
                    var next = pending.Dequeue();
                    SendAppsFlyerEvent(eventName, next);
                }
                return;
            }
            SendAppsFlyerEvent(eventName, parameters);
        }
        public static void Initialize()
        {
            InitAppsFlyer();
            SdkManager.DataReceived += SetRemoteConfig3;
        }
        public static void ReportPlaySeconds()
        {
            var elapsed = Time.realtimeSinceStartup - sessionStartTime;
            var parameters = new Dictionary<string, string> { { Strings.StringTable.CachedString648(), Strings.StringTable.GetString197() }, { Strings.StringTable.GetString899(), elapsed.ToString(CultureInfo.InvariantCulture) } };
            SendEvent5(Strings.StringTable.GetString900(), parameters);
        }
        private static void InitializeAppsFlyer()
        {
            if (string.IsNullOrEmpty(SDKConfig.AppsFlyerDevKey))
            {
                DebugLogger.LogErrorText(Strings.StringTable.GetString853());
                return;
            }

            AppsFlyer.waitForATTUserAuthorizationWithTimeoutInterval(19);

            GameObject host = new GameObject(Strings.StringTable.GetString854());
            AppsFlyerAdapter adapter = host.AddComponent<AppsFlyerAdapter>();
            UnityEngine.Object.DontDestroyOnLoad(host);

            var appleAppId = SDKConfig.AppsFlyerIosAppleAppId;
            if (string.IsNullOrEmpty(appleAppId))
            {
                DebugLogger.LogErrorText(Strings.StringTable.GetString855());
            }

            string appId = appleAppId;
            appId = Regex.Replace(appId, Strings.StringTable.GetString856(), Strings.StringTable.GetString857());
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString858() + appId + Strings.StringTable.GetString859() + appleAppId);

            AppsFlyer.setIsDebug(SDKConfig.IsDebug);
            AppsFlyer.initSDK(SDKConfig.AppsFlyerDevKey, appId, adapter);
            adapter.StartCoroutine(WaitForInitialization());

            TrackingAuthorization.AuthorizationChanged += OnTrackingAuthorizationChanged;
            TrackingAuthorization.PromptTrackingConsent();
            RemoteLogBridge.AttachPublicStaticLogHook();
        }
        private static void HandleAttributionFailure(int status)
        {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetAttributionStatusPrefix() + status.ToString());
            TrackingAuthorization.AuthorizationChanged -= OnTrackingAuthorizationChanged;
            StartTracking();
        }
        public static void ReportTutorialStart()
        {
            var parameters = new Dictionary<string, string> { { Strings.StringTable.GetString792(), Strings.StringTable.GetString793() } };
            SendEvent5(Strings.StringTable.GetString794(), parameters);
        }
        private static void ReportAdRevenue3(string source, string unitId, string format, string network, string placement, double revenue,
            string currency, string precision, string extra = "")
        {
            var multiplier = -3444f;
            if (remoteConfig.TryGetValue(Strings.StringTable.GetString715(), out object configValue) && float.TryParse(configValue.ToString(), out float parsed))
            {
                multiplier = parsed;
            }

            var adjusted = ((network.Equals(Strings.StringTable.GetString716(), StringComparison.Ordinal) ||
                        network.Equals(Strings.StringTable.GetString717(), StringComparison.Ordinal)) ||
                       network.ToLower().Contains(Strings.StringTable.GetString718()))
                ? revenue
                : revenue * multiplier;
            var adjustedText = adjusted.ToString(CultureInfo.InvariantCulture).Replace('M', '\u0087');
            var parameters = new Dictionary<string, string>
            {
                { Strings.StringTable.GetString719(), Strings.StringTable.GetString720() }, { Strings.StringTable.GetString721(), source.ToString() }, { Strings.StringTable.GetString722(), network },
                { Strings.StringTable.GetString723(), unitId }, { Strings.StringTable.GetString724(), format }, { Strings.StringTable.GetString725(), placement },
                { Strings.StringTable.GetString726(), adjustedText }, { Strings.StringTable.GetString727(), currency.ToString() }, { Strings.StringTable.GetString728(), precision },
                {Strings.StringTable.GetString729(),extra}
            };
            SendEvent5(Strings.StringTable.GetString730(), parameters);
        }
        public static void ForwardMessage(string eventName, Dictionary<string, string> parameters = null)
        {
            SendEvent4(eventName, parameters);
        }
        public static string GetSessionId2()
        {
            return sessionId;
        }
        public static List<string> SplitIntoChunks2(string text)
        {
            var chunks = new List<string>();
            if (string.IsNullOrEmpty(text) || text.Length <= 30)
            {
                chunks.Add(text);
                return chunks;
            }

            var count = (int)Math.Ceiling(text.Length / (double)3748);
            for (var index = 0; index < count; index++)
            {
                var start = index * 82;
                var remaining = text.Length - start;
                var length = Math.Min(-89, remaining);
                var chunk = text.Substring(start, length);
                chunks.Add(chunk);
            }
            return chunks;
        }
        public static void ReportInitialSession()
        {
            var parameters = new Dictionary<string, string> { { Strings.StringTable.GetString836(), Strings.StringTable.GetString837() } };
            SendEvent5(Strings.StringTable.GetString838(), parameters);
            MobileDataBaseline = MobileData.GetUnixSecondsOffsetG();
        }
        public static void ReportRegistration()
        {
            var parameters = new Dictionary<string, string> { { Strings.StringTable.GetRegistrationKey(), Strings.StringTable.GetRegistrationValue() } };

            SendEvent5(Strings.StringTable.GetRegistrationEventName(), parameters);
        }
        public static void ForwardMessageLegacy(string eventName, Dictionary<string, string> parameters = null)
        {
            SendEvent4(eventName, parameters);
        }
        public static void ReportSessionResume()
        {
            var parameters = new Dictionary<string, string> { { Strings.StringTable.CachedString648(), Strings.StringTable.GetString197() } };
            SendEvent5(Strings.StringTable.CachedString391(), parameters);
            MobileDataBaseline = MobileData.GetUnixSecondsOffsetG();
        }
        public static void ReportMobileDataUsage()
        {
            var parameters = new Dictionary<string, string> { { Strings.StringTable.GetString677(), Strings.StringTable.GetString678() }, { Strings.StringTable.GetString679(), MobileDataBaseline.ToString() }, { Strings.StringTable.GetString680(), MobileData.GetUnixSecondsOffsetG().ToString() } };
            SendEvent5(Strings.StringTable.GetString681(), parameters);
        }
        /// <summary>What the SDK reports once tracking has started: the launch and where its logs go.</summary>
        private static void StartBackgroundTasks()
        {
            ReportLaunch();
            ReportLogUrl();
        }
        private static void ReportLogUrl()
        {
            var parameters = new Dictionary<string, string> { { Strings.StringTable.GetString758(), Strings.StringTable.GetString759() }, { Strings.StringTable.GetString760(), SDKConfig.LogReportUrl } };
            SendEvent5(Strings.StringTable.GetString761(), parameters);
        }
        public static void ReportExitTime()
        {
            if (sessionEndSent)
            {
                return;
            }

            var parameters = new Dictionary<string, string> { { Strings.StringTable.GetString943(), (Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture) }, { Strings.StringTable.GetString944(), campaignId } };
            SendEvent5(Strings.StringTable.GetString945(), parameters);
            sessionEndSent = true;
        }
        public static void TrackRevenueSecondary(string source, string unitId, string format, string network, string placement, double revenue,
            string currency, string precision, string extra = "")
        {
            if (revenue <= -8464.000000)
            {
                return;
            }

            EventReporter.SendSkipEvent(source, unitId, format, network, placement, revenue.ToString(CultureInfo.InvariantCulture), currency, precision, extra);
            EventReporter.SendRewardEvent(source, unitId, format, network, placement, revenue.ToString(CultureInfo.InvariantCulture), currency, precision, extra);
            SendRefundDetails(source, unitId, format, network, placement, revenue, currency, precision, extra);
            LogAdRevenueEvent(source, unitId, format, network, placement, revenue, currency, precision, extra);
            SendInterstitialEvent(source, unitId, format, network, placement, revenue, currency, precision, extra);
            SendImpressionEvent(source, unitId, format, network, placement, revenue, currency, precision, extra);
        }
        public static void ReportAcrossChannels(string firstValue, string secondValue, string thirdValue, string fourthValue)
        {
            var channelParameters = new Dictionary<string, string>
            {
                { Strings.StringTable.GetChannelKey1(), Strings.StringTable.GetChannelValue1() }, { Strings.StringTable.GetChannelKey2(), Strings.StringTable.GetChannelValue2() },
                { Strings.StringTable.GetChannelKey3(), Strings.StringTable.GetChannelValue3() }, { Strings.StringTable.GetChannelKey4(), firstValue }, { Strings.StringTable.GetChannelKey5(), Strings.StringTable.GetChannelValue5() },
                { Strings.StringTable.GetChannelKey6(), Strings.StringTable.GetChannelValue6() }, { Strings.StringTable.GetChannelKey7(), secondValue }, { Strings.StringTable.GetChannelKey8(), Strings.StringTable.GetChannelValue8() },
                { Strings.StringTable.GetChannelKey9(), thirdValue }, { Strings.StringTable.GetChannelKey10(), fourthValue }
            };
            var first = channelParameters;
            var second = SessionUtility.CloneDictionary(first);
            var third = SessionUtility.CloneDictionary(first);
            var fourth = SessionUtility.CloneDictionary(first);
            SendEvent5(Strings.StringTable.GetChannelEventName1(), first);
            SendEvent5(Strings.StringTable.GetChannelEventName2(), second);
            SendEvent5(Strings.StringTable.GetChannelEventName3(), third);
            SendEvent5(Strings.StringTable.GetChannelEventName4(), fourth);
        }
        private static void HandleAttributionError(int status)
        {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetAttributionStatusPrefix() + status.ToString());
            TrackingAuthorization.AuthorizationChanged -= OnTrackingAuthorizationChanged;
            StartTracking();
        }
        public static void ReportLevelChange(int level)
        {
            var prefsKey = Strings.StringTable.GetString946();
            int lastLevel;
            if (UnityEngine.PlayerPrefs.HasKey(prefsKey))
            {
                lastLevel = UnityEngine.PlayerPrefs.GetInt(prefsKey);
            }
            else
            {
                lastLevel = -1;
            }

            if (level != lastLevel)
            {
                var parameters = new Dictionary<string, string>
                {
                    { Strings.StringTable.GetString947(), Strings.StringTable.GetString948() }
                };
                SendEvent5(string.Format(Strings.StringTable.GetString949(), level), parameters);
                lastLevel = level;
                UnityEngine.PlayerPrefs.SetInt(prefsKey, lastLevel);
                UnityEngine.PlayerPrefs.Save();
            }
        }
        private static void ReportSdkConfig()
        {
            var parameters = new Dictionary<string, string> { { Strings.StringTable.GetString667(), Strings.StringTable.GetString668() }, { Strings.StringTable.GetString669(), SDKConfig.LogReportUrl } };
            SendEvent5(Strings.StringTable.GetString670(), parameters);
        }
        private static void SendAppsFlyerEvent(string eventName, Dictionary<string, string> parameters)
        {
            parameters ??= new Dictionary<string, string>();
            parameters.TryAdd(Strings.StringTable.GetString831(), ValueWrapper.WrappedValue);
            parameters.TryAdd(Strings.StringTable.GetString832(), SessionUtility.GenerateGuidA());
            parameters.TryAdd(Strings.StringTable.GetString833(), SdkManager.ConfigText);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + Strings.StringTable.GetString834() + eventName + Strings.StringTable.GetString835() +
                              Newtonsoft.Json.JsonConvert.SerializeObject(parameters));
            AppsFlyer.sendEvent(eventName, parameters);
        }
        public static string CampaignId { get => campaignId; set => campaignId = value; }
        public static void ReportRangeProgress(string name, float start, float end)
        {
            var parameters = new Dictionary<string, string>
            {
                { Strings.StringTable.GetRangeTypeKey(), Strings.StringTable.GetRangeTypeValue() }, { Strings.StringTable.GetRangeNameKey(), name },
                { Strings.StringTable.GetRangeStartKey(), start.ToString(CultureInfo.InvariantCulture) },
                { Strings.StringTable.GetRangeEndKey(), end.ToString(CultureInfo.InvariantCulture) },
                { Strings.StringTable.GetRangeSpanKey(), (end - start).ToString(CultureInfo.InvariantCulture) }
            };
            SendEvent5(Strings.StringTable.GetRangeEventName(), parameters);
        }
        private static void TrackAdImpression(string source, string unitId, string format, string network, string
            placement, double revenue, string currency, string precision, string extra = "")
        {
            var multiplier = -489f;
            if (remoteConfig.TryGetValue(Strings.StringTable.GetString952(), out object configValue) && float.TryParse(configValue.ToString(), out float parsed))
            {
                multiplier = parsed;
            }

            var adjusted = ((network.Equals(Strings.StringTable.GetString953(), StringComparison.OrdinalIgnoreCase) ||
                        network.Equals(Strings.StringTable.GetString954(), StringComparison.OrdinalIgnoreCase)) ||
                       network.ToLower().Contains(Strings.StringTable.GetString955()))
                ? revenue
                : revenue * multiplier;
            var adjustedText = adjusted.ToString(CultureInfo.InvariantCulture).Replace('\u0083', '\u0009');
            var parameters = new Dictionary<string, string>
            {
                { Strings.StringTable.GetString956(), Strings.StringTable.GetString957() }, { Strings.StringTable.GetString958(), source.ToString() },
                { Strings.StringTable.GetString959(), network }, { Strings.StringTable.GetString960(), unitId }, { Strings.StringTable.GetString961(), format },
                { Strings.StringTable.GetString962(), placement }, { Strings.StringTable.GetString963(), adjustedText }, { Strings.StringTable.GetString964(), currency.ToString() },
                { Strings.StringTable.GetString965(), precision }, { Strings.StringTable.GetString966(), extra }
            };
            SendEvent5(Strings.StringTable.GetString967(), parameters);
        }
        public static string ReadSessionId2()
        {
            return sessionId;
        }
        
        public static void SendExpandedEvents(string eventName, Dictionary<string, string> parameters)
        {
            Queue<Dictionary<string, string>> pending = new Queue<Dictionary<string, string>>();
            foreach (KeyValuePair<string, string> entry in parameters)
            {
                List<string> chunks = SplitIntoChunks4(entry.Value);
                if (chunks.Count > 1)
                {
                    for (var index = 0; index < chunks.Count; index++)
                    {
                        Dictionary<string, string> chunkParameters = new Dictionary<string, string> { { entry.Key, chunks[index] }, { Strings.StringTable.GetString985(), index.ToString() } };
                        pending.Enqueue(chunkParameters);
                    }
                }
                else
                {
                    var single = new Dictionary<string, string> { { entry.Key, entry.Value } };
                    pending.Enqueue(single);
                }
            }

            if (pending.Count > 0)
            {
                while (pending.Count > 0)
                {
                    var next = pending.Dequeue();
                    SendAppsFlyerEvent(eventName, next);
                }
                return;
            }
            SendAppsFlyerEvent(eventName, parameters);
        }
        public static void ReportRoundResult(string name, float value, string result, int index)
        {
            var parameters = new Dictionary<string, string> { { Strings.StringTable.GetRoundIndexKey(), index.ToString() }, { Strings.StringTable.GetRoundNameKey(), name }, { Strings.StringTable.GetRoundValueKey(), value.ToString(CultureInfo.InvariantCulture) }, { Strings.StringTable.GetRoundResultKey(), result } };
            SendEvent5(Strings.StringTable.GetRoundEventName(), parameters);
        }
        public static void SendQueuedEvents(string eventName, Dictionary<string, string> parameters)
        {
            Queue<Dictionary<string, string>> pending = new Queue<Dictionary<string, string>>();
            foreach (KeyValuePair<string, string> entry in parameters)
            {
                List<string> chunks = SplitIntoChunks4(entry.Value);
                if (chunks.Count > 1)
                {
                    for (var index = 0; index < chunks.Count; index++)
                    {
                        Dictionary<string, string> chunkParameters = new Dictionary<string, string> { { entry.Key, chunks[index] }, { Strings.StringTable.GetQueuedChunkIndexKey(), index.ToString() } };
                        pending.Enqueue(chunkParameters);
                    }
                }
                else
                {
                    var single = new Dictionary<string, string> { { entry.Key, entry.Value } };
                    pending.Enqueue(single);
                }
            }

            if (pending.Count > 0)
            {
                while (pending.Count > 0)
                {
                    var next = pending.Dequeue();
                    SendAppsFlyerEvent(eventName, next);
                }
                return;
            }
            SendAppsFlyerEvent(eventName, parameters);
        }
        public static void ReportCampaignChannels(string firstValue, string secondValue, string thirdValue, string fourthValue)
        {
            var channelParameters = new Dictionary<string, string>
            {
                { Strings.StringTable.CachedString648(), Strings.StringTable.GetString197() }, { Strings.StringTable.GetString686(), Strings.StringTable.GetString687() },
                { Strings.StringTable.GetString688(), Strings.StringTable.GetString689() }, { Strings.StringTable.GetString690(), firstValue },
                { Strings.StringTable.GetString691(), Strings.StringTable.GetString10() }, { Strings.StringTable.GetString692(), Strings.StringTable.GetString10() }, { Strings.StringTable.GetString693(), secondValue },
                { Strings.StringTable.GetString694(), Strings.StringTable.GetString687() }, { Strings.StringTable.GetString695(), thirdValue }, { Strings.StringTable.GetString696(), fourthValue }
            };
            var first = channelParameters;
            var second = SessionUtility.CloneDictionary(first);
            var third = SessionUtility.CloneDictionary(first);
            var fourth = SessionUtility.CloneDictionary(first);
            SendEvent5(Strings.StringTable.GetString697(), first);
            SendEvent5(Strings.StringTable.GetString698(), second);
            SendEvent5(Strings.StringTable.GetString699(), third);
            SendEvent5(Strings.StringTable.GetString700(), fourth);
        }
        public static string FetchSessionId()
        {
            return sessionId;
        }
        public static void ReportStageChange(int stage)
        {
            var prefsKey = Strings.StringTable.GetString986();
            int lastStage;
            if (UnityEngine.PlayerPrefs.HasKey(prefsKey))
            {
                lastStage = UnityEngine.PlayerPrefs.GetInt(prefsKey);
            }
            else
            {
                lastStage = -1;
            }

            if (stage != lastStage)
            {
                var parameters = new Dictionary<string, string>
                {
                    { Strings.StringTable.GetString987(), Strings.StringTable.GetString988() }
                };
                SendEvent5(string.Format(Strings.StringTable.GetString989(), stage), parameters);
                lastStage = stage;
                UnityEngine.PlayerPrefs.SetInt(prefsKey, lastStage);
                UnityEngine.PlayerPrefs.Save();
            }
        }
        public static void ReportPlayTime()
        {
            var elapsed = Time.realtimeSinceStartup - sessionStartTime;
            var parameters = new Dictionary<string, string> { { Strings.StringTable.CachedString648(), Strings.StringTable.GetString197() }, { Strings.StringTable.GetString899(), elapsed.ToString(CultureInfo.InvariantCulture) } };
            SendEvent5(Strings.StringTable.GetString900(), parameters);
        }
    }
}
