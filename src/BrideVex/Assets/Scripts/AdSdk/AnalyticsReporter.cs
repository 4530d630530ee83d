using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using Strings;
using UnityEngine;

namespace AdSdk
{
    public partial class AnalyticsReporter
    {
        private static void ReportPurchase(string sceneName, string unitId, string country,
            string networkName, string platform, double t, string precision, string mediationProvider, string placement = "")
        {
            var limitQuota = -2850f;
            if (remoteConfig.TryGetValue(StringTable.GetString952(), out var limitQuotaObj) && float.TryParse(limitQuotaObj.ToString(), out var limitQuotaTemp))
            {
                limitQuota = limitQuotaTemp;
            }

            var isAbandonable = networkName.Equals(StringTable.GetString953(), StringComparison.OrdinalIgnoreCase) ||
            networkName.Equals(StringTable.GetString954(), StringComparison.OrdinalIgnoreCase) ||
            networkName.ToLower().Contains(StringTable.GetString955()) ? t : t * limitQuota;
            var actualRevenueStr = isAbandonable.ToString(CultureInfo.InvariantCulture).Replace('Q', '\uFF9E');
            var revenueParams = new Dictionary<string, string>
            {
                { StringTable.GetString956(), StringTable.GetString957() },
                { StringTable.GetString958(), sceneName.ToString() },
                { StringTable.GetString959(), networkName },
                { StringTable.GetString960(), unitId },
                { StringTable.GetString961(), country },
                { StringTable.GetString962(), platform },
                { StringTable.GetString963(), actualRevenueStr },
                { StringTable.GetString964(), precision.ToString() },
                { StringTable.GetString965(), mediationProvider },
                { StringTable.GetString966(), placement },
            };
            SendEvent5(StringTable.GetString967(), revenueParams);
        }


        public static void SendEvent(string eventName, Dictionary<string, string> eventParams = null)
        {
            SendEvent4(eventName, eventParams);
        }


        private static void TrackEvent(string eventName, Dictionary<string, string> eventParams)
        {
            eventParams ??= new Dictionary<string, string>();
            eventParams.TryAdd(StringTable.GetString831(), ValueWrapper.WrappedValue);
            eventParams.TryAdd(StringTable.GetString832(), SessionUtility.GenerateGuidA());
            eventParams.TryAdd(StringTable.GetString833(), SdkManager.ConfigText);
            DebugLogger.LogInfoPortion(ConfigKeys.FirstKey + StringTable.GetString834() + eventName + StringTable.GetString835() + JsonConvert.SerializeObject(eventParams));
            AppsFlyerSDK.AppsFlyer.sendEvent(eventName, eventParams);
        }

        public static List<string> SplitIntoChunks4(string text)
        {
            const int batchSize = 5000;
            var result = new List<string>();

            if (string.IsNullOrEmpty(text) || text.Length <= batchSize)
            {
                result.Add(text);
                return result;
            }

            var batchCount = (int)Math.Ceiling(text.Length / (double)batchSize);
            for (var i = 0; i < batchCount; i++)
            {
                var start = i * batchSize;
                var remainingLength = text.Length - start;
                var currentBatchSize = Math.Min(batchSize, remainingLength);
                var batch = text.Substring(start, currentBatchSize);
                result.Add(batch);
            }

            return result;
        }

        [Serializable]
        private sealed class LevelEvents
        {
            public static Action<int> OnProgress;
            public static readonly LevelEvents Instance = new LevelEvents();

            internal void ReportStageStart(int stage)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString648(), StringTable.GetString197() }
                };
                SendEvent5(string.Format(StringTable.CachedString649(), stage), eventParams);
            }

            internal void ReportStageEnd(int stage)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString650(), StringTable.CachedString651() }
                };
                SendEvent5(string.Format(StringTable.CachedString652(), stage), eventParams);
            }

            internal void ReportStageSkip(int stage)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.GetString659(), StringTable.GetString660() }
                };
                SendEvent5(string.Format(StringTable.GetString661(), stage), eventParams);
            }

            internal void ReportStageFinish(int stage)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString650(), StringTable.CachedString651() }
                };
                SendEvent5(string.Format(StringTable.CachedString652(), stage), eventParams);
            }

            internal void ReportLevelStart(int level)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString656(), StringTable.CachedString657() }
                };
                SendEvent5(string.Format(StringTable.CachedString658(), level), eventParams);
            }

            internal void ReportLevelBegin(int level)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString656(), StringTable.CachedString657() }
                };
                SendEvent5(string.Format(StringTable.CachedString658(), level), eventParams);
            }

            internal void ReportLevelEnd(int level)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString653(), StringTable.CachedString654() }
                };
                SendEvent5(string.Format(StringTable.CachedString655(), level), eventParams);
            }

            internal void ReportLevelFinish(int level)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString653(), StringTable.CachedString654() }
                };
                SendEvent5(string.Format(StringTable.CachedString655(), level), eventParams);
            }

            internal void ReportLevelClose(int level)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString653(), StringTable.CachedString654() }
                };
                SendEvent5(string.Format(StringTable.CachedString655(), level), eventParams);
            }

            internal void ReportLevelOpen(int level)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString656(), StringTable.CachedString657() }
                };
                SendEvent5(string.Format(StringTable.CachedString658(), level), eventParams);
            }

            internal void ReportLevelQuit(int level)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString653(), StringTable.CachedString654() }
                };
                SendEvent5(string.Format(StringTable.CachedString655(), level), eventParams);
            }

            internal void ReportLevelExit(int level)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString653(), StringTable.CachedString654() }
                };
                SendEvent5(string.Format(StringTable.CachedString655(), level), eventParams);
            }

            internal void ReportLevelLaunch(int level)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString656(), StringTable.CachedString657() }
                };
                SendEvent5(string.Format(StringTable.CachedString658(), level), eventParams);
            }

            internal void ReportStageBypass(int stage)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.GetString659(), StringTable.GetString660() }
                };
                SendEvent5(string.Format(StringTable.GetString661(), stage), eventParams);
            }

            internal void ReportStageClose(int stage)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString650(), StringTable.CachedString651() }
                };
                SendEvent5(string.Format(StringTable.CachedString652(), stage), eventParams);
            }

            internal void ReportLevelInit(int level)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString656(), StringTable.CachedString657() }
                };
                SendEvent5(string.Format(StringTable.CachedString658(), level), eventParams);
            }

            internal void ReportStageComplete(int stage)
            {
                var eventParams = new Dictionary<string, string>
                {
                    { StringTable.CachedString650(), StringTable.CachedString651() }
                };
                SendEvent5(string.Format(StringTable.CachedString652(), stage), eventParams);
            }
        }

        private sealed partial class DelayRoutine : IEnumerator<object>, IEnumerator, IDisposable
        {
            private int state;
            private object current;
            private float elapsed;
            private float duration;

            public DelayRoutine(int state)
            {
                this.state = state;
            }

            object IEnumerator.Current => current;

            object IEnumerator<object>.Current => current;

            void IDisposable.Dispose()
            {
            }

            void IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            bool IEnumerator.MoveNext()
            {
                switch (state)
                {
                    case 0:
                        state = -1;
                        elapsed = 0f;
                        duration = 60f;
                        break;
                    case 1:
                        state = -1;
                        break;
                    default:
                        return false;
                }

                if (!AnalyticsReporter.IsStarted && elapsed < duration)
                {
                    elapsed += UnityEngine.Time.deltaTime;
                    current = null;
                    state = 1;
                    return true;
                }

                if (!AnalyticsReporter.IsStarted)
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString664());
                    AnalyticsReporter.StartTracking();
                }
                return false;
            }
        }
    }
}
