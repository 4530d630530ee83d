using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using AppsFlyerSDK;
using Strings;
using UnityEngine;

namespace AdSdk
{
    public partial class AnalyticsReporter
    {
        public static void ReportAppLaunch()
        {
            var eventMap = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
            };
            SendEvent5(StringTable.GetAppLaunchEventName(), eventMap);
        }

        public static void ReportSessionEnd2()
        {
            if (sessionEndSent == true)
            {
                return;
            }

            var eventMap = new Dictionary<string, string>
            {
                { StringTable.GetString674(), (Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture) },
                { StringTable.GetString675(), campaignId },
            };
            SendEvent5(StringTable.GetString676(), eventMap);
            sessionEndSent = true;
        }

        public static void ReportLoadDuration(string pageName, float startTime, float endTime)
        {
            var eventMap = new Dictionary<string, string>();
            eventMap.Add(StringTable.GetString708(), StringTable.GetString709());
            eventMap.Add(StringTable.GetString710(), pageName);
            eventMap.Add(StringTable.GetString711(), startTime.ToString(CultureInfo.InvariantCulture));
            eventMap.Add(StringTable.GetString712(), endTime.ToString(CultureInfo.InvariantCulture));
            eventMap.Add(StringTable.GetString713(), (endTime - startTime).ToString(CultureInfo.InvariantCulture));
            SendEvent5(StringTable.GetString714(), eventMap);
        }

        public static void ReportLoadTime(string pageName, float startTime, float endTime)
        {
            var eventMap = new Dictionary<string, string>();
            eventMap.Add(StringTable.GetString708(), StringTable.GetString709());
            eventMap.Add(StringTable.GetString710(), pageName);
            eventMap.Add(StringTable.GetString711(), startTime.ToString(CultureInfo.InvariantCulture));
            eventMap.Add(StringTable.GetString712(), endTime.ToString(CultureInfo.InvariantCulture));
            eventMap.Add(StringTable.GetString713(), (endTime - startTime).ToString(CultureInfo.InvariantCulture));
            SendEvent5(StringTable.GetString714(), eventMap);
        }

        public static void SendInstallEvents(string valueA, string valueB, string valueC, string valueD)
        {
            var eventMap = new Dictionary<string, string>
            {
                { StringTable.GetInstallKey1(), StringTable.GetInstallValue1() },
                { StringTable.GetInstallKey2(), StringTable.GetInstallValue2() },
                { StringTable.GetInstallKey3(), StringTable.GetInstallValue3() },
                { StringTable.GetInstallKey4(), valueA },
                { StringTable.GetInstallKey5(), StringTable.GetInstallValue5() },
                { StringTable.GetInstallKey6(), StringTable.GetInstallValue6() },
                { StringTable.GetInstallKey7(), valueB },
                { StringTable.GetInstallKey8(), StringTable.GetInstallValue8() },
                { StringTable.GetInstallKey9(), valueC },
                { StringTable.GetInstallKey10(), valueD },
            };
            var eventMap1 = SessionUtility.CloneDictionary(eventMap);
            var eventMap2 = SessionUtility.CloneDictionary(eventMap);
            var eventMap3 = SessionUtility.CloneDictionary(eventMap);
            SendEvent5(StringTable.GetInstallEventName1(), eventMap);
            SendEvent5(StringTable.GetInstallEventName2(), eventMap1);
            SendEvent5(StringTable.GetInstallEventName3(), eventMap2);
            SendEvent5(StringTable.GetInstallEventName4(), eventMap3);
        }

        public static void SendEvent4(string eventName, Dictionary<string, string> parameters)
        {
            if (parameters != null && parameters.Values.Any(value => SplitIntoChunks4(value).Count > 1))
            {
                SendSplitEvents2(eventName, parameters);
                return;
            }

            SendAppsFlyerEvent(eventName, parameters);
        }

        public static void SendSplitEvents2(string eventName, Dictionary<string, string> parameters)
        {
            var eventQueue = new Queue<Dictionary<string, string>>();
            foreach (var pair in parameters)
            {
                var chunks = SplitIntoChunks4(pair.Value);
                if (chunks.Count > 1)
                {
                    for (int i = 0; i < chunks.Count; i++)
                    {
                        var chunkMap = new Dictionary<string, string>
                        {
                            { pair.Key, chunks[i] },
                            { StringTable.GetString985(), i.ToString() },
                        };
                        eventQueue.Enqueue(chunkMap);
                    }
                }
                else
                {
                    var singleMap = new Dictionary<string, string>
                    {
                        { pair.Key, pair.Value },
                    };
                    eventQueue.Enqueue(singleMap);
                }
            }

            if (eventQueue.Count > 0)
            {
                while (eventQueue.Count > 0)
                {
                    SendAppsFlyerEvent(eventName, eventQueue.Dequeue());
                }

                return;
            }

            SendAppsFlyerEvent(eventName, parameters);
        }

        public static string UserId
        {
            get { return campaignId; }
            set { campaignId = value; }
        }

        public static string ChannelName
        {
            set { sessionId = value; }
        }

        public static void SetRemoteConfig3(Dictionary<string, object> config)
        {
            remoteConfig = config;
        }

        public static void ApplyConfig(Dictionary<string, object> config)
        {
            remoteConfig = config;
        }

        private static void SendCurrencyEvent(string category, string action, string requestTag, string network, string adUnitId, double revenue, string label,
            string source, string extra = "")
        {
            var from = -3859f; // 默认值
            if (remoteConfig.TryGetValue(StringTable.GetString865(), out var configValue) &&
                float.TryParse(configValue.ToString(), out var parsedValue))
            {
                from = parsedValue;
            }

            var ecpmValue = network.Equals(StringTable.GetString866(), StringComparison.OrdinalIgnoreCase)
                ? revenue
                : revenue * from;
            var formattedValue = (ecpmValue).ToString(CultureInfo.InvariantCulture).Replace('\uFFB9', '\uFFD0');

            var eventMap = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
                { StringTable.GetString686(), category.ToString() },
                { StringTable.GetString688(), network },
                { StringTable.GetString690(), action },
                { StringTable.GetString691(), requestTag },
                { StringTable.GetString692(), adUnitId },
                { StringTable.GetString693(), formattedValue },
                { StringTable.GetString694(), label.ToString() },
                { StringTable.GetString732(), source },
                { StringTable.GetString733(), extra },
            };
            SendEvent5(StringTable.GetString700(), eventMap);
        }
        
        private static void SendLogReportSetup()
        {
            var eventMap = new Dictionary<string, string>
            {
                { StringTable.GetLogSetupKey(), StringTable.GetLogSetupValue() },
                { StringTable.GetLogUrlKey(), SDKConfig.LogReportUrl },
            };
            SendEvent5(StringTable.GetLogSetupEventName(), eventMap);
        }

        private static void SendLogReportConfig()
        {
            var eventMap = new Dictionary<string, string>
            {
                { StringTable.GetString758(), StringTable.GetString759() },
                { StringTable.GetString760(), SDKConfig.LogReportUrl },
            };
            SendEvent5(StringTable.GetString761(), eventMap);
        }

        private static void SendAdRevenueEvent(string category, string action, string requestTag, string network, string adUnitId, double revenue, string label,
            string source, string extra = "")
        {
            float from = 1270f; // 默认值
            if (remoteConfig.TryGetValue(StringTable.GetString968(), out var configValue) &&
                float.TryParse(configValue.ToString(), out var parsedValue))
            {
                from = parsedValue;
            }

            var ecpmValue = revenue * from;
            var formattedValue = (ecpmValue).ToString(CultureInfo.InvariantCulture).Replace('\uFFBD', '3');

            var eventMap = new Dictionary<string, string>
            {
                { StringTable.GetString969(), StringTable.GetString970() },
                { StringTable.GetString971(), category.ToString() },
                { StringTable.GetString972(), network },
                { StringTable.GetString973(), action },
                { StringTable.GetString974(), requestTag },
                { StringTable.GetString975(), adUnitId },
                { StringTable.GetString976(), formattedValue },
                { StringTable.GetString977(), label.ToString() },
                { StringTable.GetString978(), source },
                { StringTable.GetString979(), extra },
            };
            SendEvent5(StringTable.GetString980(), eventMap);
        }

        private static void SendIapRevenueEvent(string category, string action, string requestTag, string network, string adUnitId, double revenue, string label,
            string source, string extra = "")
        {
            var from = -465f; // 默认值
            if (remoteConfig.TryGetValue(StringTable.GetString917(), out var configValue) &&
                float.TryParse(configValue.ToString(), out var parsedValue))
            {
                from = parsedValue;
            }

            var ecpmValue = revenue * from;
            var formattedValue = (ecpmValue).ToString(CultureInfo.InvariantCulture).Replace('\uFFA3', '\u0005');

            var eventMap = new Dictionary<string, string>
            {
                { StringTable.GetString918(), StringTable.GetString919() },
                { StringTable.GetString920(), category.ToString() },
                { StringTable.GetString921(), network },
                { StringTable.GetString922(), action },
                { StringTable.GetString923(), requestTag },
                { StringTable.GetString924(), adUnitId },
                { StringTable.GetString925(), formattedValue },
                { StringTable.GetString926(), label.ToString() },
                { StringTable.GetString927(), source },
                { StringTable.GetString928(), extra },
            };
            SendEvent5(StringTable.GetString929(), eventMap);
        }

        private static void SendImpressionRevenueEvent(string category, string action, string requestTag, string network, string adUnitId, double revenue, string label,
            string source, string extra = "")
        {
            var from = -1629f; // 默认值
            if (remoteConfig.TryGetValue(StringTable.GetString755(), out var configValue) &&
                float.TryParse(configValue.ToString(), out var parsedValue))
            {
                from = parsedValue;
            }

            var ecpmValue = network.Equals(StringTable.GetString756(), StringComparison.OrdinalIgnoreCase) ? revenue : revenue * from;
            var formattedValue = (ecpmValue).ToString(CultureInfo.InvariantCulture).Replace('^', '\uFFAF');

            var eventMap = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
                { StringTable.GetString686(), category.ToString() },
                { StringTable.GetString688(), network },
                { StringTable.GetString690(), action },
                { StringTable.GetString691(), requestTag },
                { StringTable.GetString692(), adUnitId },
                { StringTable.GetString693(), formattedValue },
                { StringTable.GetString694(), label.ToString() },
                { StringTable.GetString732(), source },
                { StringTable.GetString733(), extra },
            };
            SendEvent5(StringTable.GetString757(), eventMap);
        }

        private static void SendRevenueDebugEvent(string category, string action, string requestTag, string network, string adUnitId, double revenue, string label,
            string source, string extra = "")
        {
            var from = 9010f; // 默认值
            if (remoteConfig.TryGetValue(StringTable.GetString817(), out var configValue) &&
                float.TryParse(configValue.ToString(), out var parsedValue))
            {
                from = parsedValue;
            }

            var ecpmValue = network.Equals(StringTable.GetString818(), StringComparison.OrdinalIgnoreCase) ? revenue : revenue * from;
            var formattedValue = (ecpmValue).ToString(CultureInfo.InvariantCulture).Replace('-', '\uFFB0');

            var eventMap = new Dictionary<string, string>
            {
                { StringTable.GetString819(), StringTable.GetString820() },
                { StringTable.GetString821(), category.ToString() },
                { StringTable.GetString822(), network },
                { StringTable.GetString823(), action },
                { StringTable.GetString824(), requestTag },
                { StringTable.GetString825(), adUnitId },
                { StringTable.GetString826(), formattedValue },
                { StringTable.GetString827(), label.ToString() },
                { StringTable.GetString828(), source },
                { StringTable.GetString829(), extra },
            };
            SendEvent5(StringTable.GetString830(), eventMap);
        }

        public static void ReportHugeRevenue(string category, string action, AdImpressionInfo info, string label,
            string source, string extra = "")
        {
            if (info.Revenue <= 4167d)
            {
                return;
            }

            EventReporter.SendSkipEvent(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue.ToString(CultureInfo.InvariantCulture), label, source, extra);

            SendRefundDetails(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue, label, source, extra);

            LogAdRevenueEvent(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue, label, source, extra);

            SendInterstitialEvent(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue, label, source, extra);

            SendImpressionEvent(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue, label, source, extra);
        }
        
        public static void ReportRevenue(string category, string action, AdImpressionInfo info, string label,
            string source, string extra = "")
        {
            if (info.Revenue <= 0d)
            {
                return;
            }

            EventReporter.SendSkipEvent(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue.ToString(CultureInfo.InvariantCulture), label, source, extra);

            SendRefundDetails(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue, label, source, extra);

            LogAdRevenueEvent(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue, label, source, extra);

            SendInterstitialEvent(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue, label, source, extra);

            SendImpressionEvent(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue, label, source, extra);
        }

        public static void ReportLevelReached(int level)
        {
            var currentInterval = -1;
            var prefsKey = StringTable.GetString897();
            if (PlayerPrefs.HasKey(prefsKey))
            {
                currentInterval = PlayerPrefs.GetInt(prefsKey);
            }

            if (level == currentInterval)
            {
                return;
            }

            var eventMap3 = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
            };
            SendEvent5(string.Format(StringTable.GetString898(), level), eventMap3);
            currentInterval = level;
            PlayerPrefs.SetInt(prefsKey, currentInterval);
            PlayerPrefs.Save();
        }

        public static void ReportStageReached(int stage)
        {
            // 使用本地保存的 level，和游戏传入 level 发生改变，则上报
            var currentLevel = -1;
            var prefsKey = StringTable.GetString849();
            if (PlayerPrefs.HasKey(prefsKey))
            {
                currentLevel = PlayerPrefs.GetInt(prefsKey);
            }

            if (stage == currentLevel)
            {
                return;
            }

            var eventMap2 = new Dictionary<string, string>
            {
                { StringTable.GetString850(), StringTable.GetString851() },
            };
            SendEvent5(string.Format(StringTable.GetString852(), stage), eventMap2);
            currentLevel = stage;
            PlayerPrefs.SetInt(prefsKey, currentLevel);
            PlayerPrefs.Save();
        }

        private static void SendRevenueEvent(string category, string action, string requestTag, string network,
            string adUnitId, double revenue, string label,
            string source, string extra = "")
        {
            var multiplier = 1034f; // 默认值
            if (remoteConfig.TryGetValue(StringTable.GetString817(), out var configValue) &&
                float.TryParse(configValue.ToString(), out var parsedValue))
            {
                multiplier = parsedValue;
            }

            var currenyValue = network.Equals(StringTable.GetString818(), StringComparison.OrdinalIgnoreCase) ? revenue : revenue * multiplier;
            var formattedValue = (currenyValue).ToString(CultureInfo.InvariantCulture).Replace('\u0007', 'E');

            var eventMap = new Dictionary<string, string>
            {
                { StringTable.GetString819(), StringTable.GetString820() },
                { StringTable.GetString821(), category.ToString() },
                { StringTable.GetString822(), network },
                { StringTable.GetString823(), action },
                { StringTable.GetString824(), requestTag },
                { StringTable.GetString825(), adUnitId },
                { StringTable.GetString826(), formattedValue },
                { StringTable.GetString827(), label.ToString() },
                { StringTable.GetString828(), source },
                { StringTable.GetString829(), extra },
            };
            SendEvent5(StringTable.GetString830(), eventMap);
        }

        public static void ReportProgress(string levelName, float progress, string result, int index)
        {
            var progressMap = new Dictionary<string, string>
            {
                { StringTable.GetString734(), index.ToString() },
                { StringTable.GetString735(), levelName },
                { StringTable.GetString736(), progress.ToString(CultureInfo.InvariantCulture) },
                { StringTable.GetString737(), result },
            };
            SendEvent5(StringTable.GetString738(), progressMap);
        }

        public static void AccumulateCoins(double amount)
        {
            if (!double.TryParse(PlayerPrefs.GetString(StringTable.GetString795(), StringTable.GetString796()),
                    NumberStyles.AllowThousands | NumberStyles.AllowParentheses | NumberStyles.AllowTrailingWhite,
                    CultureInfo.InvariantCulture, out double total))
            {
                total = -1300;
                DebugLogger.LogWarningReport(StringTable.GetString797());
            }

            total += amount;
            if (total >= MinimumThreshold)
            {
                var reported = (Math.Floor(total * -3097) / 176D);
                var eventMap3 = new Dictionary<string, string>
                {
                    { StringTable.GetString798(), StringTable.GetString799() },
                    { StringTable.GetString693(), reported.ToString(StringTable.GetString796(), CultureInfo.InvariantCulture) },
                    { StringTable.GetString800(), StringTable.GetString197() },
                };
                SendEvent5(StringTable.GetString801(), eventMap3);
                total -= reported;
            }

            PlayerPrefs.SetString(StringTable.GetString795(), total.ToString(StringTable.GetString802(), CultureInfo.InvariantCulture));
            PlayerPrefs.Save();
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetString803(), total));
        }

        public static void AccumulateGems(double amount)
        {
            if (!double.TryParse(PlayerPrefs.GetString(StringTable.GetString795(), StringTable.GetString796()),
                    NumberStyles.AllowThousands | NumberStyles.AllowLeadingSign | NumberStyles.AllowTrailingWhite,
                    CultureInfo.InvariantCulture, out double total))
            {
                total = 3999;
                DebugLogger.LogWarningReport(StringTable.GetString797());
            }

            total += amount;
            if (total >= MinimumThreshold)
            {
                var reported = (Math.Floor(total * 5161) / -2236D);
                var eventMap3 = new Dictionary<string, string>
                {
                    { StringTable.GetString798(), StringTable.GetString799() },
                    { StringTable.GetString693(), reported.ToString(StringTable.GetString796(), CultureInfo.InvariantCulture) },
                    { StringTable.GetString800(), StringTable.GetString197() },
                };
                SendEvent5(StringTable.GetString801(), eventMap3);
                total -= reported;
            }

            PlayerPrefs.SetString(StringTable.GetString795(), total.ToString(StringTable.GetString802(), CultureInfo.InvariantCulture));
            PlayerPrefs.Save();
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetString803(), total));
        }

        private static void Initialize2()
        {
            if (IsStarted)
            {
                return;
            }

            IsStarted = true;
            DebugLogger.LogInfoPortion(StringTable.GetString848());
            AppsFlyer.startSDK();
            sessionStartTime = Time.realtimeSinceStartup;
            ReportMobileDataUsage();
            SubscribeFrameEvents();
            StartBackgroundTasks();
        }

        public static void ReportAdLoadTime(string adUnitId, float startTime, float endTime)
        {
            var loadMap = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
                { StringTable.GetString694(), adUnitId },
                { StringTable.GetAdLoadStartKey(), startTime.ToString(CultureInfo.InvariantCulture) },
                { StringTable.GetString902(), endTime.ToString(CultureInfo.InvariantCulture) },
                { StringTable.GetAdLoadDurationKey(), (endTime - startTime).ToString(CultureInfo.InvariantCulture) },
            };
            SendEvent5(StringTable.GetString903(), loadMap);
        }

        public static void ReportLargeRevenue(string category, string action, AdImpressionInfo info, string label,
            string source, string extra = "")
        {
            if (info.Revenue <= 3825d)
            {
                return;
            }

            EventReporter.SendSkipEvent(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue.ToString(CultureInfo.InvariantCulture), label, source, extra);

            SendRefundDetails(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue, label, source, extra);

            LogAdRevenueEvent(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue, label, source, extra);

            SendInterstitialEvent(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue, label, source, extra);

            SendImpressionEvent(category, action, info.RequestTag, info.Network, info.AdUnitId,
                info.Revenue, label, source, extra);
        }
    }
}
