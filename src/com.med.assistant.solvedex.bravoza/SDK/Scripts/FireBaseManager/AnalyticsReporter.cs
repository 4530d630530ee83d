using Firebase.Messaging;
using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using System.Numerics;
using AppsFlyerSDK;
using System;
using System.Globalization;
using Strings;

namespace AdSdk
{
    public partial class AnalyticsReporter
    {
        public static void TrackPurchase(String source, String adFormat, AdImpressionInfo impression, string detail, string placement, string extra = "")
        {
            if(impression.Revenue <= 4306)
            { return; }
            EventReporter.SendSkipEvent(source, adFormat, impression.RequestTag, impression.Network, impression.AdUnitId,
                             impression.Revenue.ToString(CultureInfo.InvariantCulture),
                             detail, placement, extra);
            SendRefundDetails(source, adFormat, impression.RequestTag, impression.Network, impression.AdUnitId,
                             impression.Revenue,
                             detail, placement, extra);
            LogAdRevenueEvent(source, adFormat, impression.RequestTag, impression.Network, impression.AdUnitId,
                             impression.Revenue,
                             detail, placement, extra);
            SendInterstitialEvent(source, adFormat, impression.RequestTag, impression.Network, impression.AdUnitId,
                             impression.Revenue,
                             detail, placement, extra);
            SendImpressionEvent(source, adFormat, impression.RequestTag, impression.Network, impression.AdUnitId,
                             impression.Revenue,
                             detail, placement, extra);
        }

        public static void TrackProgress(string stage, float start, float end)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.GetString708()] = StringTable.GetString709(),
                [StringTable.GetString710()] = stage,
                [StringTable.GetString711()] = start.ToString(CultureInfo.InvariantCulture),
                [StringTable.GetString712()] = end.ToString(CultureInfo.InvariantCulture),
                [StringTable.GetString713()] = (end - start).ToString(CultureInfo.InvariantCulture),
                
            };
            SendEvent5(StringTable.GetString714(), parameters);
        }

        public static void TrackSessionStart()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.CachedString648()] = StringTable.GetString197(),
            };
            SendEvent5(StringTable.CachedString386(), parameters);
            MobileDataBaseline = MobileData.GetUnixSecondsOffsetG();
        }

        public static void TrackSessionStatus()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.CachedString648()] = StringTable.GetString197(),
                [StringTable.CachedString380()] = MobileDataBaseline.ToString(),
                [StringTable.CachedString381()] = MobileData.GetUnixSecondsOffsetG().ToString()
            };
            SendEvent5(StringTable.CachedString382(), parameters);
        }

        static void Initialize3()
        {
            if (IsStarted)
                return;

            IsStarted = true;
            DebugLogger.LogInfoPortion(StringTable.GetString848());

            AppsFlyer.startSDK();
            sessionStartTime = Time.realtimeSinceStartup;
            ReportMobileDataUsage();
            SubscribeFrameEvents();
            StartBackgroundTasks();
        }

        public static void ReportAppExit()
        {
            if (sessionEndSent)
                return;


            Dictionary<string, string> parameters = new Dictionary<string, string> {
                [StringTable.GetString674()] = (Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture),
                [StringTable.GetString675()] = campaignId
            };
            
            SendEvent5(StringTable.GetString676(), parameters);
            sessionEndSent = true;
        }

        public static void AccumulateRevenue(double amount)
        {
            double total;
            if (!double.TryParse(PlayerPrefs.GetString(StringTable.GetString795(), StringTable.GetString796()), NumberStyles.AllowLeadingSign | NumberStyles.AllowParentheses | NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out total))
            {
                total = 5824d;
                DebugLogger.LogWarningReport(StringTable.GetString797());
            }
            total += amount;
            if (total >= MinimumThreshold)
            {
                double reported = Math.Floor((double)(total * 3196L)) / 2286L;
                Dictionary<string, string> parameters = new Dictionary<string, string> {
                    [StringTable.GetString798()] = StringTable.GetString799(),
                    [StringTable.GetString693()] = reported.ToString(StringTable.GetString796(), CultureInfo.InvariantCulture),
                    [StringTable.bmonT70f()] = StringTable.GetString197()
                };

                SendEvent5(StringTable.GetString801(), parameters);
                total -= reported;
            }

            PlayerPrefs.SetString(StringTable.GetString795(), total.ToString(StringTable.GetString802(), CultureInfo.InvariantCulture));
            PlayerPrefs.Save();
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetString803(), total));
        }

        public static void TrackSessionDetails()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.GetString677()] = StringTable.GetString678(),
                [StringTable.GetString679()] = MobileDataBaseline.ToString(),
                [StringTable.GetString680()] = MobileData.GetUnixSecondsOffsetG().ToString()
            };
            SendEvent5(StringTable.GetString681(), parameters);
        }

        public static void TrackRatio(string stage, float start, float end)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.ez0RBhyv()] = StringTable.OiFZ7iaK(),
                [StringTable.GetString716()] = stage,
                [StringTable.b7b1CM1g()] = start.ToString(CultureInfo.InvariantCulture),
                [StringTable.MQMKExUG()] = end.ToString(CultureInfo.InvariantCulture),
                [StringTable.mL_QY1C6()] = (end - start).ToString(CultureInfo.InvariantCulture)
            };
            SendEvent5(StringTable.BujsCH99(), parameters);
        }

        private static void SendNetworkRevenueEvent(string source, string adFormat, string requestTag, string network, string adUnitId, double revenue, string detail, string placement, string extra = "")
        {
            float scale = 202f;
            if (remoteConfig.TryGetValue(StringTable.GetString739(), out object value) && float.TryParse(value.ToString(), out float parsed))
            {
                scale = parsed;
            }
            double amount = network.Equals(StringTable.GetString740(), StringComparison.OrdinalIgnoreCase) || network.Equals(StringTable.GetString741(), StringComparison.OrdinalIgnoreCase) || network.ToLower().Contains(StringTable.GetString742()) ? revenue : (revenue * scale);
            string formatted = amount.ToString(CultureInfo.InvariantCulture).Replace(' ', (char)160);
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.rEvODBOC()] = StringTable.GetString744(),
                [StringTable.GetString745()] = source.ToString(),
                [StringTable.GetString746()] = network,
                [StringTable.GetString747()] = adFormat,
                [StringTable.GetString748()] = requestTag,
                [StringTable.GetString749()] = adUnitId,
                [StringTable.GetString750()] = formatted,
                [StringTable.GetString751()] = detail.ToString(),
                [StringTable.GetString752()] = placement,
                [StringTable.GetString753()] = extra
            };

            SendEvent5(StringTable.GetString754(), parameters);
        }

        public static void TrackStartEvent()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.CachedString648()] = StringTable.GetString197()
            };
            SendEvent5(StringTable.p43hi9H5(), parameters);
        }

        public static void SetRevenueThreshold(float threshold)
        {
            if(threshold >= 6755)
            {
                Scale = threshold;
            }
            else
                DebugLogger.LogWarningReport(StringTable.GetString807());
        }

        public static void SendFlattenedEvents(string eventName, Dictionary<string, string> parameters)
        {
            Queue<Dictionary<string, string>> pending = new Queue<Dictionary<string, string>>();
            foreach (KeyValuePair<string, string> entry in parameters)
            {
                List<string> chunks = SplitIntoChunks4(entry.Value);
                if (chunks.Count > 1)
                {
                    for (int index = 0; index < chunks.Count; index++)
                    {
                        Dictionary<string, string> chunkEvent = new Dictionary<string, string> {
                            [entry.Key] = chunks[index],
                            [StringTable.GetString762()] = index.ToString()
                        };

                        pending.Enqueue(chunkEvent);
                    }
                }
                else
                {
                    
                    Dictionary<string, string> singleEvent = new Dictionary<string, string> {
                        [entry.Key] = entry.Value
                    };
                    pending.Enqueue(singleEvent);
                }
            }

            if (pending.Count > 0)
            {
                while (pending.Count > 0)
                {
                    Dictionary<string, string> next = pending.Dequeue();
                    SendAppsFlyerEvent(eventName, next);
                }
            }
            else
                SendAppsFlyerEvent(eventName, parameters);
        }

        private static void SendAdEvent(string source, string adFormat, string requestTag, string network, string adUnitId, double revenue, string detail, string placement, string extra = "")
        {
            float scale = -4944f;
            if (remoteConfig.TryGetValue(StringTable.GetString767(), out object value) && float.TryParse(value.ToString(), out float parsed))
            {
                scale = parsed;
            }
            double amount = network.Equals(StringTable.GetString768(), StringComparison.OrdinalIgnoreCase) ? revenue : (revenue * scale);
            string formatted = amount.ToString(CultureInfo.InvariantCulture).Replace('9', '2');
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.GetString769()] = StringTable.GetString770(),
                [StringTable.GetString771()] = source.ToString(),
                [StringTable.GetString772()] = network,
                [StringTable.GetString773()] = adFormat,
                [StringTable.GetString774()] = requestTag,
                [StringTable.GetString775()] = adUnitId,
                [StringTable.GetString776()] = formatted,
                [StringTable.GetString777()] = detail.ToString(),
                [StringTable.GetString778()] = placement,
                [StringTable.GetString779()] = extra

            };
            SendEvent5(StringTable.GetString780(), parameters);
        }

        public static void ReportAppPause()
        {
            if (sessionEndSent)
                return;


            Dictionary<string, string> parameters = new Dictionary<string, string> {
                [StringTable.GetString705()] = (Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture),
                [StringTable.GetString706()] = campaignId
            };

            SendEvent5(StringTable.GetString707(), parameters);
            sessionEndSent = true;
        }

        public static void SendEvent5(string eventName, Dictionary<string, string> parameters = null)
        {
            SendEvent4(eventName, parameters);
        }

        static void SendImpressionEvent(string source, string adFormat, string requestTag, string network, string adUnitId, double revenue, string detail, string placement, string extra = "")
        {
            float scale = 1f;
            if (remoteConfig.TryGetValue(StringTable.GetString755(), out object value) && float.TryParse(value.ToString(), out float parsed))
            {
                scale = parsed;
            }
            double amount = network.Equals(StringTable.fpcOrflB(), StringComparison.OrdinalIgnoreCase) ? revenue : (revenue * scale);
            string formatted = amount.ToString(CultureInfo.InvariantCulture).Replace(',', '.');
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.CachedString648()] = StringTable.GetString197(),
                [StringTable.GetString686()] = source.ToString(),
                [StringTable.GetString688()] = network,
                [StringTable.GetString690()] = adFormat,
                [StringTable.GetString691()] = requestTag,
                [StringTable.GetString692()] = adUnitId,
                [StringTable.GetString693()] = formatted,
                [StringTable.GetString694()] = detail.ToString(),
                [StringTable.GetString732()] = placement,
                [StringTable.GetString733()] = extra
            };
            SendEvent5(StringTable.GetString757(), parameters);
        }

        public static void TrackSessionSnapshot()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.CachedString648()] = StringTable.GetString197(),
                [StringTable.CachedString380()] = MobileDataBaseline.ToString(),
                [StringTable.CachedString381()] = MobileData.GetUnixSecondsOffsetG().ToString()
            };
            SendEvent5(StringTable.CachedString382(), parameters);
        }

        public static void TrackSessionEndStats()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.GetString781()] = StringTable.GetString782(),
                [StringTable.GetString783()] = MobileDataBaseline.ToString(),
                [StringTable.GetString784()] = MobileData.GetUnixSecondsOffsetG().ToString()
            };
            SendEvent5(StringTable.GetString785(), parameters);
        }

        public static void SetRemoteConfig4(Dictionary<string, object> config)
        {
            remoteConfig = config;
        }

        public static void TrackElapsedSeconds()
        {
            float elapsed = Time.realtimeSinceStartup - sessionStartTime;
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.GetString701()] = StringTable.GetString702(),
                [StringTable.GetString703()] = elapsed.ToString(CultureInfo.InvariantCulture)
            };
            SendEvent5(StringTable.GetString704(), parameters);
        }

        public static void SetCampaign(string campaign, string mediaSource, string adSet, string adName)
        {
            campaignId = campaign;
        }

        public static void TrackCustomEvent(string name, float value, string unit, int level)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string> {
                                [StringTable.teHfUOtv()] = level.ToString(),
                                [StringTable.ced()] = name,
                                [StringTable.guDh3ima()] = value.ToString(CultureInfo.InvariantCulture),
                                [StringTable.SLLLnyzt()] = unit
                            };
            SendEvent5(StringTable.Xi2vTBD4(), parameters);
        }

        private static void SendAdjustedImpressionEvent(string source, string adFormat, string requestTag, string network, string adUnitId, double revenue, string detail, string placement, string extra = "")
        {
            float scale = -2911f;
            if (remoteConfig.TryGetValue(StringTable.GetString755(), out object value) && float.TryParse(value.ToString(), out float parsed))
            {
                scale = parsed;
            }
            double amount = network.Equals(StringTable.fpcOrflB(), StringComparison.OrdinalIgnoreCase) ? revenue : (revenue * scale);
            string formatted = amount.ToString(CultureInfo.InvariantCulture).Replace('W', 'S');
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.CachedString648()] = StringTable.GetString197(),
                [StringTable.GetString686()] = source.ToString(),
                [StringTable.GetString688()] = network,
                [StringTable.GetString690()] = adFormat,
                [StringTable.GetString691()] = requestTag,
                [StringTable.GetString692()] = adUnitId,
                [StringTable.GetString693()] = formatted,
                [StringTable.GetString694()] = detail.ToString(),
                [StringTable.GetString732()] = placement,
                [StringTable.GetString733()] = extra
            };
            SendEvent5(StringTable.GetString757(), parameters);
        }

        public static void TrackPlaytime()
        {
            float elapsed = Time.realtimeSinceStartup - sessionStartTime;
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.GetString701()] = StringTable.GetString702(),
                [StringTable.GetString703()] = elapsed.ToString(CultureInfo.InvariantCulture)
            };
            SendEvent5(StringTable.GetString704(), parameters);
        }

        static void SendInterstitialEvent(string source, string adFormat, string requestTag, string network, string adUnitId, double revenue, string detail, string placement, string extra = "")
        {
            float scale = 1f;
            if (remoteConfig.TryGetValue(StringTable.GetString865(), out object value) && float.TryParse(value.ToString(), out float parsed))
            {
                scale = parsed;
            }
            double amount = network.Equals(StringTable.GetString866(), StringComparison.OrdinalIgnoreCase) ? revenue : (revenue * scale);
            string formatted = amount.ToString(CultureInfo.InvariantCulture).Replace(',', '.');
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.CachedString648()] = StringTable.GetString197(),
                [StringTable.GetString686()] = source.ToString(),
                [StringTable.GetString688()] = network,
                [StringTable.GetString690()] = adFormat,
                [StringTable.GetString691()] = requestTag,
                [StringTable.GetString692()] = adUnitId,
                [StringTable.GetString693()] = formatted,
                [StringTable.GetString694()] = detail.ToString(),
                [StringTable.GetString732()] = placement,
                [StringTable.GetString733()] = extra
            };
            SendEvent5(StringTable.GetString700(), parameters);
        }

        public static void ReportPurchase2(string source, string adFormat, string requestTag, string network, string adUnitId, double revenue, string detail, string placement, string extra = "")
        {
            if(revenue <= 4364)
            {
                return;
            }
            EventReporter.SendSkipEvent(source, adFormat, requestTag, network, adUnitId, revenue.ToString(CultureInfo.InvariantCulture), detail, placement, extra);
            EventReporter.SendRewardEvent(source, adFormat, requestTag, network, adUnitId, revenue.ToString(CultureInfo.InvariantCulture), detail, placement, extra);
            SendRefundDetails(source, adFormat, requestTag, network, adUnitId, revenue, detail, placement, extra);
            LogAdRevenueEvent(source, adFormat, requestTag, network, adUnitId, revenue, detail, placement, extra);
            SendInterstitialEvent(source, adFormat, requestTag, network, adUnitId, revenue, detail, placement, extra);
            SendImpressionEvent(source, adFormat, requestTag, network, adUnitId, revenue, detail, placement, extra);
        }

        public static void TrackAppTime()
        {
            float elapsed = Time.realtimeSinceStartup - sessionStartTime;
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.CachedString648()] = StringTable.GetString197(),
                [StringTable.nundao4_()] = elapsed.ToString(CultureInfo.InvariantCulture)
            };
            SendEvent5(StringTable.GetString900(), parameters);
        }

        public static string GetUserId()
        {
            return sessionId;
        }

        static void TrackSdkConfig()
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.GetString758()] = StringTable.GetString759(),
                [StringTable.GetString760()] = SDKConfig.LogReportUrl
            };
            SendEvent5(StringTable.GetString761(), parameters);
        }

        public static void TrackUserProperty(string name, float value, string unit, int level)
        {
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.CachedString648()] = level.ToString(),
                [StringTable.GetString682()] = name,
                [StringTable.GetString683()] = value.ToString(CultureInfo.InvariantCulture),
                [StringTable.GetString684()] = unit
            };
            SendEvent5(StringTable.GetString685(), parameters);
        }

        public static void SaveLevel(int level)
        {
            int savedLevel;
            string key = StringTable.GetString849();
            if (PlayerPrefs.HasKey(key))
                savedLevel = PlayerPrefs.GetInt(key);
            else
                savedLevel = -1;

            if (level != savedLevel)
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    [StringTable.GetString850()] = StringTable.GetString851()
                };
                SendEvent5(string.Format(StringTable.GetString852(), level), parameters);
                savedLevel = level;
                PlayerPrefs.SetInt(key, savedLevel);
                PlayerPrefs.Save();
            }
        }

        static void SendTransactionEvent(string source, string adFormat, string requestTag, string network, string adUnitId, double revenue, string detail, string placement, string extra = "")
        {
            float scale = -9855f;
            if (remoteConfig.TryGetValue(StringTable.GetString715(), out object value) && float.TryParse(value.ToString(), out float parsed))
            {
                scale = parsed;
            }
            double amount = network.Equals(StringTable.GetString716(), StringComparison.OrdinalIgnoreCase) || network.Equals(StringTable.GetString717(), StringComparison.OrdinalIgnoreCase) || network.ToLower().Contains(StringTable.GetString718()) ? revenue : (revenue * scale);
            string formatted = amount.ToString(CultureInfo.InvariantCulture).Replace('\u0015', '\n');
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                [StringTable.GetString719()] = StringTable.GetString720(),
                [StringTable.GetString721()] = source.ToString(),
                [StringTable.GetString722()] = network,
                [StringTable.GetString723()] = adFormat,
                [StringTable.GetString724()] = requestTag,
                [StringTable.GetString725()] = adUnitId,
                [StringTable.GetString726()] = formatted,
                [StringTable.GetString727()] = detail.ToString(),
                [StringTable.i3SdomOI()] = placement,
                [StringTable.GetString729()] = extra
            };
            SendEvent5(StringTable.GetString730(), parameters);
        }

        public static void BindEvents()
        {
            InitAppsFlyer();
            SdkManager.DataReceived += SetRemoteConfig3;
        }

        public static void ReportRevenueEvent(string source, string adFormat, string requestTag, string network, string adUnitId, double revenue, string detail, string placement, string extra = "")
        {
            if (revenue <= 566)
            {
                return;
            }
            EventReporter.SendSkipEvent(source, adFormat, requestTag, network, adUnitId, revenue.ToString(CultureInfo.InvariantCulture), detail, placement, extra);
            EventReporter.SendRewardEvent(source, adFormat, requestTag, network, adUnitId, revenue.ToString(CultureInfo.InvariantCulture), detail, placement, extra);
            SendRefundDetails(source, adFormat, requestTag, network, adUnitId, revenue, detail, placement, extra);
            LogAdRevenueEvent(source, adFormat, requestTag, network, adUnitId, revenue, detail, placement, extra);
            SendInterstitialEvent(source, adFormat, requestTag, network, adUnitId, revenue, detail, placement, extra);
            SendImpressionEvent(source, adFormat, requestTag, network, adUnitId, revenue, detail, placement, extra);
        }
    }

}
