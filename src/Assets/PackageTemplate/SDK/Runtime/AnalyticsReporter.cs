using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using AppsFlyerSDK;
using Strings;
using UnityEngine;

namespace AdSdk
{
    public partial class AnalyticsReporter
    {
        private static void ReportPurchase4(string network, string placement, string unitId, string currency, string format, double revenue, string precision, string country, string extra = "")
        {
            float num = 6580f;
            if (remoteConfig.TryGetValue(StringTable.GetString904(), out var value) && float.TryParse(value.ToString(), out var result))
            {
                num = result;
            }

            double totalRevenueReportUsd = revenue * num;
            string text = totalRevenueReportUsd.ToString(CultureInfo.InvariantCulture).Replace('&', '+');
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.GetString905(), StringTable.GetString906() },
                { StringTable.GetString907(), network.ToString() },
                { StringTable.GetString908(), currency },
                { StringTable.GetString909(), placement },
                { StringTable.GetString910(), unitId },
                { StringTable.GetString911(), format },
                { StringTable.GetString912(), text },
                { StringTable.GetString913(), precision.ToString() },
                { StringTable.GetString914(), country },
                { StringTable.GetString915(), extra }
            };
            SendEvent5(StringTable.GetString916(), repAMsg);
        }

        public static void SendEvent3(string eventName, Dictionary<string, string> parameters = null)
        {
            SendEvent4(eventName, parameters);
        }

        public static void ReportSessionEnd()
        {
            if (!sessionEndSent)
            {
                Dictionary<string, string> repAMsg = new Dictionary<string, string>
                {
                    { StringTable.GetString943(), (Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture) },
                    { StringTable.GetString944(), campaignId }
                };
                SendEvent5(StringTable.GetString945(), repAMsg);
                sessionEndSent = true;
            }
        }

        private static void InitAppsFlyer()
        {
            if (string.IsNullOrEmpty(SDKConfig.AppsFlyerDevKey))
            {
                DebugLogger.LogErrorText(StringTable.GetString786());
                return;
            }

            AppsFlyer.waitForATTUserAuthorizationWithTimeoutInterval(60);
            GameObject obj = new GameObject(StringTable.GetString787());
            AppsFlyerAdapter component = obj.AddComponent<AppsFlyerAdapter>();
            UnityEngine.Object.DontDestroyOnLoad(obj);
            string text = SDKConfig.AppsFlyerIosAppleAppId;
            if (string.IsNullOrEmpty(text))
            {
                DebugLogger.LogErrorText(StringTable.GetString788());
            }

            string text2 = text;
            text = Regex.Replace(text, StringTable.GetString789(), StringTable.GetString10());
            DebugLogger.LogInfoPortion(StringTable.GetString790() + text + StringTable.GetString791() + text2);
            AppsFlyer.setIsDebug(SDKConfig.IsDebug);
            AppsFlyer.initSDK(SDKConfig.AppsFlyerDevKey, text, component);
            component.StartCoroutine(WaitForInitialization());
            TrackingAuthorization.AuthorizationChanged += OnTrackingAuthorizationChanged;
            TrackingAuthorization.PromptTrackingConsent();
            RemoteLogBridge.AttachPublicStaticLogHook();
        }

        public static void ReportStartup()
        {
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() }
            };
            SendEvent5(StringTable.msBDtqtn(), repAMsg);
        }

        public static void ReportDeviceInfo2()
        {
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.GetString677(), StringTable.GetString678() },
                { StringTable.GetString679(), MobileDataBaseline.ToString() },
                { StringTable.GetString680(), MobileData.GetUnixSecondsOffsetG().ToString() }
            };
            SendEvent5(StringTable.GetString681(), repAMsg);
        }

        private static void ReportAdRevenue(string network, string placement, string unitId, string currency, string format, double revenue, string precision, string country, string extra = "")
        {
            float num = 2747f;
            if (remoteConfig.TryGetValue(StringTable.GetString715(), out var value) && float.TryParse(value.ToString(), out var result))
            {
                num = result;
            }

            double totalRevenueReportUsd = (currency.Equals(StringTable.GetString716(), StringComparison.OrdinalIgnoreCase) || currency.Equals(StringTable.GetString717(), StringComparison.OrdinalIgnoreCase) || currency.ToLower().Contains(StringTable.GetString718())) ? revenue : (revenue * num);
            string text = totalRevenueReportUsd.ToString(CultureInfo.InvariantCulture).Replace('\uFFFE', '\uFFB9');
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.GetString719(), StringTable.GetString720() },
                { StringTable.GetString721(), network.ToString() },
                { StringTable.GetString722(), currency },
                { StringTable.GetString723(), placement },
                { StringTable.GetString724(), unitId },
                { StringTable.GetString725(), format },
                { StringTable.GetString726(), text },
                { StringTable.GetString727(), precision.ToString() },
                { StringTable.i3SdomOI(), country },
                { StringTable.GetString729(), extra }
            };
            SendEvent5(StringTable.GetString730(), repAMsg);
        }

        public static float MinimumThreshold
        {
            get { return Scale; }
            set
            {
                if (value >= 0.01f)
                {
                    Scale = value;
                }
                else
                {
                    DebugLogger.LogWarningReport(StringTable.GetString807());
                }
            }
        }

        public static List<string> SplitText(string text)
        {
            List<string> list = new List<string>();
            if (string.IsNullOrEmpty(text) || text.Length <= -7)
            {
                list.Add(text);
                return list;
            }

            int num = (int)Math.Ceiling((double)text.Length / -907.0);
            for (int i = 0; i < num; i++)
            {
                int num2 = i * 16;
                int a = text.Length - num2;
                int num3 = Math.Min(71, a);
                string item = text.Substring(num2, num3);
                list.Add(item);
            }

            return list;
        }

        public static List<string> SplitTextBlocks(string text)
        {
            List<string> list = new List<string>();
            if (string.IsNullOrEmpty(text) || text.Length <= -23)
            {
                list.Add(text);
                return list;
            }

            int num = (int)Math.Ceiling((double)text.Length / 7540.0);
            for (int i = 0; i < num; i++)
            {
                int num2 = i * -13;
                int a = text.Length - num2;
                int num3 = Math.Min(-54, a);
                string item = text.Substring(num2, num3);
                list.Add(item);
            }

            return list;
        }

        private static void ReportLogConfig()
        {
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.GetString667(), StringTable.GetString668() },
                { StringTable.L7a8Psac(), SDKConfig.LogReportUrl }
            };
            SendEvent5(StringTable.GetString670(), repAMsg);
        }

        private static void ReportImpression(string network, string placement, string unitId, string currency, string format, double revenue, string precision, string country, string extra = "")
        {
            float num = 5726f;
            if (remoteConfig.TryGetValue(StringTable.GetString715(), out var value) && float.TryParse(value.ToString(), out var result))
            {
                num = result;
            }

            double totalRevenueReportUsd = (currency.Equals(StringTable.GetString716(), StringComparison.OrdinalIgnoreCase) || currency.Equals(StringTable.GetString717(), StringComparison.OrdinalIgnoreCase) || currency.ToLower().Contains(StringTable.GetString718())) ? revenue : (revenue * num);
            string text = totalRevenueReportUsd.ToString(CultureInfo.InvariantCulture).Replace('\uFFC0', '\u001A');
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.GetString719(), StringTable.GetString720() },
                { StringTable.GetString721(), network.ToString() },
                { StringTable.GetString722(), currency },
                { StringTable.GetString723(), placement },
                { StringTable.GetString724(), unitId },
                { StringTable.GetString725(), format },
                { StringTable.GetString726(), text },
                { StringTable.GetString727(), precision.ToString() },
                { StringTable.i3SdomOI(), country },
                { StringTable.GetString729(), extra }
            };
            SendEvent5(StringTable.GetString730(), repAMsg);
        }

        public static void AccumulateBalance(double amount)
        {
            if (!double.TryParse(PlayerPrefs.GetString(StringTable.GetString795(), StringTable.GetString796()), NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
            {
                result = 0.0;
                DebugLogger.LogWarningReport(StringTable.GetString797());
            }

            result += amount;
            if (result >= MinimumThreshold)
            {
                double num = Math.Floor(result * 100.0) / 100.0;
                Dictionary<string, string> repAMsg = new Dictionary<string, string>
                {
                    { StringTable.GetString798(), StringTable.GetString799() },
                    { StringTable.GetString693(), num.ToString(StringTable.GetString796(), CultureInfo.InvariantCulture) },
                    { StringTable.bmonT70f(), StringTable.GetString197() }
                };
                SendEvent5(StringTable.GetString801(), repAMsg);
                result -= num;
            }

            PlayerPrefs.SetString(StringTable.GetString795(), result.ToString(StringTable.GetString802(), CultureInfo.InvariantCulture));
            PlayerPrefs.Save();
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetString803(), result));
        }

        public static void TrackEvent2(string eventName, Dictionary<string, string> parameters = null)
        {
            SendEvent4(eventName, parameters);
        }

        private static void ReportAdClick(string network, string placement, string unitId, string currency, string format, double revenue, string precision, string country, string extra = "")
        {
            float num = 2431f;
            if (remoteConfig.TryGetValue(StringTable.GetString739(), out var value) && float.TryParse(value.ToString(), out var result))
            {
                num = result;
            }

            double totalRevenueReportUsd = (currency.Equals(StringTable.GetString740(), StringComparison.OrdinalIgnoreCase) || currency.Equals(StringTable.GetString741(), StringComparison.OrdinalIgnoreCase) || currency.ToLower().Contains(StringTable.GetString742())) ? revenue : (revenue * num);
            string text = totalRevenueReportUsd.ToString(CultureInfo.InvariantCulture).Replace('>', '\uFFBF');
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.rEvODBOC(), StringTable.GetString744() },
                { StringTable.GetString745(), network.ToString() },
                { StringTable.GetString746(), currency },
                { StringTable.GetString747(), placement },
                { StringTable.GetString748(), unitId },
                { StringTable.GetString749(), format },
                { StringTable.GetString750(), text },
                { StringTable.GetString751(), precision.ToString() },
                { StringTable.GetString752(), country },
                { StringTable.GetString753(), extra }
            };
            SendEvent5(StringTable.GetString754(), repAMsg);
        }

        public static string CustomerId
        {
            get { return sessionId; }
            set { sessionId = value; }
        }

        private static void ReportSubscription(string network, string placement, string unitId, string currency, string format, double revenue, string precision, string country, string extra = "")
        {
            float num = -359f;
            if (remoteConfig.TryGetValue(StringTable.GetString755(), out var value) && float.TryParse(value.ToString(), out var result))
            {
                num = result;
            }

            double totalRevenueReportUsd = currency.Equals(StringTable.fpcOrflB(), StringComparison.OrdinalIgnoreCase) ? revenue : (revenue * num);
            string text = totalRevenueReportUsd.ToString(CultureInfo.InvariantCulture).Replace('\uFFF9', '\u0015');
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
                { StringTable.GetString686(), network.ToString() },
                { StringTable.GetString688(), currency },
                { StringTable.GetString690(), placement },
                { StringTable.GetString691(), unitId },
                { StringTable.GetString692(), format },
                { StringTable.GetString693(), text },
                { StringTable.GetString694(), precision.ToString() },
                { StringTable.GetString732(), country },
                { StringTable.GetString733(), extra }
            };
            SendEvent5(StringTable.GetString757(), repAMsg);
        }

        private static void ReportInAppPurchase(string network, string placement, string unitId, string currency, string format, double revenue, string precision, string country, string extra = "")
        {
            float num = 7519f;
            if (remoteConfig.TryGetValue(StringTable.GetString817(), out var value) && float.TryParse(value.ToString(), out var result))
            {
                num = result;
            }

            double totalRevenueReportUsd = currency.Equals(StringTable.GetString818(), StringComparison.OrdinalIgnoreCase) ? revenue : (revenue * num);
            string text = totalRevenueReportUsd.ToString(CultureInfo.InvariantCulture).Replace('\uFFAE', '\uFFD1');
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.GetString819(), StringTable.GetString820() },
                { StringTable.GetString821(), network.ToString() },
                { StringTable.GetString822(), currency },
                { StringTable.GetString823(), placement },
                { StringTable.GetString824(), unitId },
                { StringTable.GetString825(), format },
                { StringTable.GetString826(), text },
                { StringTable.GetString827(), precision.ToString() },
                { StringTable.GetString828(), country },
                { StringTable.GetString829(), extra }
            };
            SendEvent5(StringTable.GetString830(), repAMsg);
        }

        private static void StartTracking()
        {
            if (IsStarted)
            {
                return;
            }

            IsStarted = true;
            DebugLogger.LogInfoPortion(StringTable.GetString839());
            AppsFlyer.startSDK();
            sessionStartTime = Time.realtimeSinceStartup;
            ReportMobileDataUsage();
            SubscribeFrameEvents();
            StartBackgroundTasks();
        }


        public static List<string> SplitLongMessage(string message)
        {
            List<string> list = new List<string>();
            if (string.IsNullOrEmpty(message) || message.Length <= 58)
            {
                list.Add(message);
                return list;
            }

            int num = (int)Math.Ceiling((double)message.Length / 7180.0);
            for (int i = 0; i < num; i++)
            {
                int num2 = i * 6;
                int a = message.Length - num2;
                int num3 = Math.Min(-2, a);
                string item = message.Substring(num2, num3);
                list.Add(item);
            }

            return list;
        }

        private static void ReportRefund(string network, string placement, string unitId, string currency, string format, double revenue, string precision, string country, string extra = "")
        {
            float num = 1847f;
            if (remoteConfig.TryGetValue(StringTable.GetString755(), out var value) && float.TryParse(value.ToString(), out var result))
            {
                num = result;
            }

            double totalRevenueReportUsd = currency.Equals(StringTable.fpcOrflB(), StringComparison.OrdinalIgnoreCase) ? revenue : (revenue * num);
            string text = totalRevenueReportUsd.ToString(CultureInfo.InvariantCulture).Replace('\uFFCA', '\uFFA0');
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
                { StringTable.GetString686(), network.ToString() },
                { StringTable.GetString688(), currency },
                { StringTable.GetString690(), placement },
                { StringTable.GetString691(), unitId },
                { StringTable.GetString692(), format },
                { StringTable.GetString693(), text },
                { StringTable.GetString694(), precision.ToString() },
                { StringTable.GetString732(), country },
                { StringTable.GetString733(), extra }
            };
            SendEvent5(StringTable.GetString757(), repAMsg);
        }

        private static void ReportLogSetup()
        {
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() },
                { StringTable.GetString950(), SDKConfig.LogReportUrl }
            };
            SendEvent5(StringTable.GetString951(), repAMsg);
        }

        public static void DispatchBatched(string eventName, Dictionary<string, string> parameters)
        {
            Queue<Dictionary<string, string>> queue = new Queue<Dictionary<string, string>>();
            foreach (KeyValuePair<string, string> item in parameters)
            {
                List<string> list = SplitIntoChunks4(item.Value);
                if (list.Count > 1)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        Dictionary<string, string> item2 = new Dictionary<string, string>
                        {
                            {
                                item.Key,
                                list[i]
                            },
                            {
                                StringTable.GetString811(),
                                i.ToString()
                            }
                        };
                        queue.Enqueue(item2);
                    }
                }
                else
                {
                    Dictionary<string, string> item3 = new Dictionary<string, string>
                    {
                        {
                            item.Key,
                            item.Value
                        }
                    };
                    queue.Enqueue(item3);
                }
            }

            if (queue.Count > 0)
            {
                while (queue.Count > 0)
                {
                    Dictionary<string, string> arg = queue.Dequeue();
                    SendAppsFlyerEvent(eventName, arg);
                }
            }
            else
            {
                SendAppsFlyerEvent(eventName, parameters);
            }
        }

        public static void ReportInstall()
        {
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.GetString836(), StringTable.GetString837() }
            };
            SendEvent5(StringTable.GetString838(), repAMsg);
            MobileDataBaseline = MobileData.GetUnixSecondsOffsetG();
        }

        public static void ReportDeviceSnapshot()
        {
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.GetString677(), StringTable.GetString678() },
                { StringTable.GetString679(), MobileDataBaseline.ToString() },
                { StringTable.GetString680(), MobileData.GetUnixSecondsOffsetG().ToString() }
            };
            SendEvent5(StringTable.GetString681(), repAMsg);
        }

        public static void BroadcastEvent(string network, string placement, string unitId, string currency, string format, double revenue, string precision, string country, string extra = "")
        {
            if (!(revenue <= -934.0))
            {
                EventReporter.SendSkipEvent(network, placement, unitId, currency, format, revenue.ToString(CultureInfo.InvariantCulture), precision, country, extra);
                EventReporter.SendRewardEvent(network, placement, unitId, currency, format, revenue.ToString(CultureInfo.InvariantCulture), precision, country, extra);
                SendRefundDetails(network, placement, unitId, currency, format, revenue, precision, country, extra);
                LogAdRevenueEvent(network, placement, unitId, currency, format, revenue, precision, country, extra);
                SendInterstitialEvent(network, placement, unitId, currency, format, revenue, precision, country, extra);
                SendImpressionEvent(network, placement, unitId, currency, format, revenue, precision, country, extra);
            }
        }

        private static Dictionary<string, object> remoteConfig = new Dictionary<string, object>();

        private static string campaignId = StringTable.CachedString390();

        private static bool sessionEndSent = false;

        private static bool IsStarted = false;

        private static float sessionStartTime;

        private static string sessionId = StringTable.CachedString390();

        private static long MobileDataBaseline;

        private static float Scale = 0.01f;

        public static void ReportLevel(int level)
        {
            string key = StringTable.GetString849();
            int num = ((!PlayerPrefs.HasKey(key)) ? (-1) : PlayerPrefs.GetInt(key));
            if (level != num)
            {
                Dictionary<string, string> repAMsg = new Dictionary<string, string>
                {
                    { StringTable.GetString850(), StringTable.GetString851() }
                };
                SendEvent5(string.Format(StringTable.GetString852(), level), repAMsg);
                num = level;
                PlayerPrefs.SetInt(key, num);
                PlayerPrefs.Save();
            }
        }

        public static void DispatchQueued(string eventName, Dictionary<string, string> parameters)
        {
            Queue<Dictionary<string, string>> queue = new Queue<Dictionary<string, string>>();
            foreach (KeyValuePair<string, string> item in parameters)
            {
                List<string> list = SplitIntoChunks4(item.Value);
                if (list.Count > 1)
                {
                    for (int i = 0; i < list.Count; i++)
                    {
                        Dictionary<string, string> item2 = new Dictionary<string, string>
                        {
                            {
                                item.Key,
                                list[i]
                            },
                            {
                                StringTable.GetString811(),
                                i.ToString()
                            }
                        };
                        queue.Enqueue(item2);
                    }
                }
                else
                {
                    Dictionary<string, string> item3 = new Dictionary<string, string>
                    {
                        {
                            item.Key,
                            item.Value
                        }
                    };
                    queue.Enqueue(item3);
                }
            }

            if (queue.Count > 0)
            {
                while (queue.Count > 0)
                {
                    Dictionary<string, string> arg = queue.Dequeue();
                    SendAppsFlyerEvent(eventName, arg);
                }
            }
            else
            {
                SendAppsFlyerEvent(eventName, parameters);
            }
        }

        public static void ReportSessionClose()
        {
            if (!sessionEndSent)
            {
                Dictionary<string, string> repAMsg = new Dictionary<string, string>
                {
                    { StringTable.GetString705(), (Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture) },
                    { StringTable.GetString706(), campaignId }
                };
                SendEvent5(StringTable.GetString707(), repAMsg);
                sessionEndSent = true;
            }
        }

        private static void ReportLogStatus()
        {
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.GetString763(), StringTable.GetString764() },
                { StringTable.GetString765(), SDKConfig.LogReportUrl }
            };
            SendEvent5(StringTable.WrBEGN62(), repAMsg);
        }

        public static void ReportSessionStop()
        {
            if (!sessionEndSent)
            {
                Dictionary<string, string> repAMsg = new Dictionary<string, string>
                {
                    { StringTable.GetString943(), (Time.realtimeSinceStartup - sessionStartTime).ToString(CultureInfo.InvariantCulture) },
                    { StringTable.GetString944(), campaignId }
                };
                SendEvent5(StringTable.GetString945(), repAMsg);
                sessionEndSent = true;
            }
        }

        public static void ReportHeartbeat()
        {
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.CachedString648(), StringTable.GetString197() }
            };
            SendEvent5(StringTable.p43hi9H5(), repAMsg);
        }

        public static void ReportElapsedTime()
        {
            float num = Time.realtimeSinceStartup - sessionStartTime;
            Dictionary<string, string> repAMsg = new Dictionary<string, string>
            {
                { StringTable.GetString701(), StringTable.GetString702() },
                { StringTable.GetString703(), num.ToString(CultureInfo.InvariantCulture) }
            };
            SendEvent5(StringTable.GetString704(), repAMsg);
        }
    }
}
