/*
 * Stores analytics payloads as JSON in a local store and drives a periodic flush of that store.
 * Launch, install and session reports each build a small two-entry map, store it only when the
 * connection check passes, record the current seconds value in LastTimestamp and start a new
 * 30-second flush coroutine. Device-info reports pair that saved value with the present one, store
 * the result, and ask the most recently registered coroutine to stop. FlushGeneration numbers each
 * flush loop so that an older loop exits on its next wake once a newer loop has begun. The Post
 * methods store payloads with no connection check at all.
 */
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Strings;
using UnityEngine;

namespace AdSdk
{
    /// <summary>
    /// Every member is static, so all reports share the three fields below across the whole
    /// process.
    /// </summary>
    public class CCTxData
    {
        /// <summary>
        /// Seconds value from MobileData.GetUnixSecondsOffsetG kept as a string. It is written
        /// after each launch, install or session report and read by the device-info reports as the
        /// start of a span. It stays null until one of those writers has run, and Newtonsoft then
        /// writes it as a JSON null.
        /// </summary>
        private static string LastTimestamp;
        /// <summary>
        /// Handle returned by RegisterCoroutine6 for the flush loop registered last. Each new
        /// registration overwrites it, so RequestStopCoroutine7 can only reach the latest loop, and
        /// older loops rely on FlushGeneration to end.
        /// </summary>
        private static int InitCoroutine;
        /// <summary>
        /// Counts flush loops that have begun running. A loop compares its own number with this
        /// value after each wait and exits once they differ.
        /// </summary>
        private static int FlushGeneration;

        #region Launch
        /// <summary>
        /// Sends first, then records the timestamp, then starts a flush loop. The last two steps
        /// run even when the send was dropped.
        /// </summary>
        public static void ReportLaunchA()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString383(), 4 },
                { StringTable.CachedString384(), 1 }
            };

            // When IsBlocked is true the payload is discarded rather than queued, yet the
            // timestamp and flush loop below are still set up, so a later device-info report
            // measures from this call either way.
            SendIfAllowed(StringTable.CachedString385(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            // Starts another loop without stopping the previous one. For example, ReportLaunchA
            // followed by ReportSessionA leaves loops numbered 1 and 2; after 30 seconds loop 1
            // sees 1 != 2 and ends, while loop 2 keeps flushing.
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        /// <summary>
        /// Same steps as ReportLaunchA, but it uses the keys from CachedString387, CachedString388
        /// and CachedString389. ReportLaunchE has an identical body.
        /// </summary>
        public static void ReportLaunchB()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString387(), 4 },
                { StringTable.CachedString388(), 1 }
            };

            SendIfAllowed(StringTable.CachedString389(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        /// <summary>
        /// Identical in every step to ReportLaunchA, as are ReportLaunchD, ReportLaunchF and
        /// ReportLaunchG.
        /// </summary>
        public static void ReportLaunchC()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString383(), 4 },
                { StringTable.CachedString384(), 1 }
            };

            SendIfAllowed(StringTable.CachedString385(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        public static void ReportLaunchD()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString383(), 4 },
                { StringTable.CachedString384(), 1 }
            };

            SendIfAllowed(StringTable.CachedString385(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        public static void ReportLaunchE()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString387(), 4 },
                { StringTable.CachedString388(), 1 }
            };

            SendIfAllowed(StringTable.CachedString389(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        public static void ReportLaunchF()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString383(), 4 },
                { StringTable.CachedString384(), 1 }
            };

            SendIfAllowed(StringTable.CachedString385(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        public static void ReportLaunchG()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString383(), 4 },
                { StringTable.CachedString384(), 1 }
            };

            SendIfAllowed(StringTable.CachedString385(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }
        #endregion

        #region Install
        /// <summary>
        /// Stores under CachedString391 a map whose first value is 8, where the session reports use
        /// 4. ReportInstallB and ReportInstallC have identical bodies.
        /// </summary>
        public static void ReportInstallA()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString377(), 8 },
                { StringTable.CachedString378(), 1 }
            };

            SendIfAllowed(StringTable.CachedString391(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        public static void ReportInstallB()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString377(), 8 },
                { StringTable.CachedString378(), 1 }
            };

            SendIfAllowed(StringTable.CachedString391(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        public static void ReportInstallC()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString377(), 8 },
                { StringTable.CachedString378(), 1 }
            };

            SendIfAllowed(StringTable.CachedString391(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }
        #endregion

        #region DeviceInfo
        /// <summary>
        /// Adds a nested map holding LastTimestamp and the current seconds value, so the stored
        /// JSON carries both ends of a span. For example, with LastTimestamp "1000" and a current
        /// value of 1045, the nested map holds "1000" and "1045", which are 45 seconds apart.
        /// </summary>
        public static void ReportDeviceInfoA()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString377(), 9 },
                { StringTable.CachedString378(), 1 }
            };

            string key = StringTable.CachedString379();
            Dictionary<string, string> values = new Dictionary<string, string>
            {
                { StringTable.CachedString380(), LastTimestamp },
                { StringTable.CachedString381(), MobileData.GetUnixSecondsOffsetG().ToString() },
            };
            // Dictionary.Add throws ArgumentException if CachedString379 yields the same text as a
            // key already in dic. The initializer above throws in the same way if its two keys are
            // equal.
            dic.Add(key, values);

            SendIfAllowed(StringTable.CachedString382(), dic);
            // Stops only the loop whose handle was saved last, and it does so even when IsBlocked
            // dropped the payload. LastTimestamp is not reset, so a second device-info report with
            // no report in between measures from the same start.
            IEnumeratorTool.RequestStopCoroutine7(InitCoroutine);
        }

        /// <summary>
        /// Same as ReportDeviceInfoA except that the first value is 4 instead of 9.
        /// </summary>
        public static void ReportDeviceInfoB()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString377(), 4 },
                { StringTable.CachedString378(), 1 }
            };

            string key = StringTable.CachedString379();
            Dictionary<string, string> values = new Dictionary<string, string>
            {
                { StringTable.CachedString380(), LastTimestamp },
                { StringTable.CachedString381(), MobileData.GetUnixSecondsOffsetG().ToString() },
            };
            dic.Add(key, values);

            SendIfAllowed(StringTable.CachedString382(), dic);
            IEnumeratorTool.RequestStopCoroutine7(InitCoroutine);
        }

        /// <summary>
        /// Same as ReportDeviceInfoA except that the first value is -33.
        /// </summary>
        public static void ReportDeviceInfoC()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString377(), -33 },
                { StringTable.CachedString378(), 1 }
            };

            string key = StringTable.CachedString379();
            Dictionary<string, string> values = new Dictionary<string, string>
            {
                { StringTable.CachedString380(), LastTimestamp },
                { StringTable.CachedString381(), MobileData.GetUnixSecondsOffsetG().ToString() },
            };
            dic.Add(key, values);

            SendIfAllowed(StringTable.CachedString382(), dic);
            IEnumeratorTool.RequestStopCoroutine7(InitCoroutine);
        }
        #endregion

        #region Session
        /// <summary>
        /// ReportSessionA through ReportSessionE have identical bodies. Each stores under
        /// CachedString386 the same map shape the install reports use, with 4 as the first value.
        /// </summary>
        public static void ReportSessionA()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString377(), 4 },
                { StringTable.CachedString378(), 1 }
            };

            SendIfAllowed(StringTable.CachedString386(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        public static void ReportSessionB()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString377(), 4 },
                { StringTable.CachedString378(), 1 }
            };

            SendIfAllowed(StringTable.CachedString386(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        public static void ReportSessionC()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString377(), 4 },
                { StringTable.CachedString378(), 1 }
            };

            SendIfAllowed(StringTable.CachedString386(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        public static void ReportSessionD()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString377(), 4 },
                { StringTable.CachedString378(), 1 }
            };

            SendIfAllowed(StringTable.CachedString386(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        public static void ReportSessionE()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString377(), 4 },
                { StringTable.CachedString378(), 1 }
            };

            SendIfAllowed(StringTable.CachedString386(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }

        /// <summary>
        /// Follows the same steps as the other session reports, but it takes its keys from
        /// CachedString392, CachedString393 and CachedString394.
        /// </summary>
        public static void ReportSessionF()
        {
            var dic = new Dictionary<string, object>()
            {
                { StringTable.CachedString392(), 4 },
                { StringTable.CachedString393(), 1 }
            };

            SendIfAllowed(StringTable.CachedString394(), dic);
            LastTimestamp = MobileData.GetUnixSecondsOffsetG().ToString();
            InitCoroutine = IEnumeratorTool.RegisterCoroutine6(FlushLoop());
        }
        #endregion

        #region Common
        /// <summary>
        /// Gate shared by the report methods. When IsBlocked returns true, the method returns
        /// without storing anything, and nothing is kept for a retry, so that payload is lost.
        /// </summary>
        public static void SendIfAllowed(string a, Dictionary<string, object> b)
        {
            if (IsBlocked()) return;
            SendJson(a, b);
        }

        /// <summary>
        /// Serializes with Newtonsoft's default settings. A nested Dictionary&lt;string, string&gt;
        /// becomes a nested JSON object and int values stay JSON numbers. The resulting text is
        /// handed to CacheStore.PutItem under key a.
        /// </summary>
        public static void SendJson(string a, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(a, value);
        }

        /// <summary>
        /// SendWhenAllowedA through SendWhenAllowedK each have the same body as SendIfAllowed and
        /// differ only in name.
        /// </summary>
        public static void SendWhenAllowedA(string key, Dictionary<string, object> b)
        {
            if (IsBlocked()) return;
            SendJson(key, b);
        }

        public static void SendWhenAllowedB(string key, Dictionary<string, object> b)
        {
            if (IsBlocked()) return;
            SendJson(key, b);
        }

        public static void SendWhenAllowedC(string key, Dictionary<string, object> b)
        {
            if (IsBlocked()) return;
            SendJson(key, b);
        }

        public static void SendWhenAllowedD(string key, Dictionary<string, object> b)
        {
            if (IsBlocked()) return;
            SendJson(key, b);
        }

        public static void SendWhenAllowedE(string key, Dictionary<string, object> b)
        {
            if (IsBlocked()) return;
            SendJson(key, b);
        }

        public static void SendWhenAllowedF(string key, Dictionary<string, object> b)
        {
            if (IsBlocked()) return;
            SendJson(key, b);
        }

        public static void SendWhenAllowedG(string key, Dictionary<string, object> b)
        {
            if (IsBlocked()) return;
            SendJson(key, b);
        }

        public static void SendWhenAllowedH(string key, Dictionary<string, object> b)
        {
            if (IsBlocked()) return;
            SendJson(key, b);
        }

        public static void SendWhenAllowedI(string key, Dictionary<string, object> b)
        {
            if (IsBlocked()) return;
            SendJson(key, b);
        }

        public static void SendWhenAllowedJ(string key, Dictionary<string, object> b)
        {
            if (IsBlocked()) return;
            SendJson(key, b);
        }

        public static void SendWhenAllowedK(string key, Dictionary<string, object> b)
        {
            if (IsBlocked()) return;
            SendJson(key, b);
        }

        /// <summary>
        /// PostPayload through PostBatch each serialize and store exactly as SendJson does, with no
        /// connection check. They therefore store even when IsBlocked would return true.
        /// </summary>
        public static void PostPayload(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        public static void PostRecord(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        public static void PostEvent(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        public static void PostData(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        public static void PostMetrics(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        public static void PostStats(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        public static void PostUsage(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        public static void PostSession(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        public static void PostCounters(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        public static void PostSnapshot(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        public static void PostLog(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        public static void PostTrace(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        public static void PostBatch(string key, Dictionary<string, object> b)
        {
            string value = JsonConvert.SerializeObject(b);
            CacheStore.PutItem(key, value);
        }

        /// <summary>
        /// An iterator body runs only on its first MoveNext, so the loop takes its number when the
        /// coroutine runner first advances it, not when FlushLoop() is called.
        /// </summary>
        private static IEnumerator FlushLoop()
        {
            // The number is fixed for the life of this loop, and the comparison below turns any
            // later increment into the signal to stop.
            int generation = ++FlushGeneration;
            while (true)
            {
                // WaitForSeconds counts scaled game time. A Time.timeScale of 0 holds the loop
                // here, and a value of 0.5 stretches each interval to 60 real seconds.
                yield return new WaitForSeconds(30);
                // The check runs after the wait, so a loop that has been superseded still sleeps
                // once more before it exits.
                if (generation != FlushGeneration) yield break;
                // Runs every 30 seconds while this loop is the newest one, whether or not
                // IsBlocked currently holds.
                CacheStore.EnumerateItems();
            }
        }

        /// <summary>
        /// Returns true whenever the connection type name differs from CachedString390.
        /// string.Equals compares ordinally, so a difference only in letter case also blocks.
        /// </summary>
        private static bool IsBlocked()
        {
            return !MobileData.GetConnectionTypeName().Equals(StringTable.CachedString390());
        }
        #endregion
    }
}
