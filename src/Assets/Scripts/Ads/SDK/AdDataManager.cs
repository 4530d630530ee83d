/*
 * Turns a JSON string into AdSourceData through four public static methods that run the same
 * steps: log the input, deserialize it with Newtonsoft.Json, call InitNormalizedMap on the result,
 * store it in a shared static field, log its re-serialized form and return it. Any exception is
 * logged with its message and one level of inner message. In that case null is returned and the
 * stored field keeps its earlier value.
 */
using System;
using Newtonsoft.Json;
using UnityEngine;

namespace AdSdk
{
    /// <summary>
    /// 广告数据管理器
    /// </summary>
    public class AdSourceLoader
    {
        /// <summary>
        /// All four loaders share this field, and each successful parse overwrites it, so the last
        /// successful call wins. This class only reads it to return it right after assigning it.
        /// </summary>
        private static AdSourceData currentData;

        /// <summary>
        /// 反序列化广告数据
        /// </summary>
        /// <param name="jsonData">JSON数据</param>
        /// <returns>广告数据</returns>
        public static AdSourceData LoadAdSource(string jsonData)
        {
            try
            {
                DebugLogger.LogInfoPortion(Localization.Strings2.q64IX_IN() + jsonData);
                AdSourceData data = JsonConvert.DeserializeObject<AdSourceData>(jsonData);
                // If jsonData is the literal JSON null, DeserializeObject yields null and this
                // call throws NullReferenceException, which the catch turns into a null return.
                data.InitNormalizedMap();
                // This is assigned only after InitNormalizedMap returns, so a failure there leaves
                // the earlier data in place.
                currentData = data;
                
                // This logs the object after InitNormalizedMap has run, as Newtonsoft serializes
                // it, rather than the raw input logged above.
                DebugLogger.LogInfoPortion(Localization.Strings2.SlfkMIKl() + JsonConvert.SerializeObject(currentData));
                
                return currentData;
            }
            catch (Exception e)
            {
                DebugLogger.LogWarningReport(Localization.Strings2.ERK7mSOk() + e.Message);
                // Only the first inner exception is logged, and any deeper causes are not
                // reported.
                if (e.InnerException != null)
                {
                    DebugLogger.LogWarningReport(Localization.Strings2.sf4yg4CD() + e.InnerException.Message);
                }
            }
            // This is reached only through the catch path, so callers must check the result for
            // null.
            return null;
        }

        /// <summary>
        /// 反序列化广告数据
        /// </summary>
        /// <param name="jsonData">JSON数据</param>
        /// <returns>广告数据</returns>
        public static AdSourceData ParseAdSource(string jsonData)
        {
            try
            {
                DebugLogger.LogInfoPortion(Localization.Strings2.qTmVeKWY() + jsonData);
                AdSourceData data = JsonConvert.DeserializeObject<AdSourceData>(jsonData);
                data.InitNormalizedMap();
                // Same sequence as LoadAdSource, with its own log prefixes.
                currentData = data;
                
                DebugLogger.LogInfoPortion(Localization.Strings2.V9YQ7O26() + JsonConvert.SerializeObject(currentData));
                
                return currentData;
            }
            catch (Exception e)
            {
                DebugLogger.LogWarningReport(Localization.Strings2.pHJrILNm() + e.Message);
                if (e.InnerException != null)
                {
                    DebugLogger.LogWarningReport(Localization.Strings2.xoJAuiQ5() + e.InnerException.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// 反序列化广告数据
        /// </summary>
        /// <param name="jsonData">JSON数据</param>
        /// <returns>广告数据</returns>
        public static AdSourceData TryLoadAdSource(string jsonData)
        {
            try
            {
                DebugLogger.LogInfoPortion(Localization.Strings2.oWfPva56() + jsonData);
                AdSourceData data = JsonConvert.DeserializeObject<AdSourceData>(jsonData);
                data.InitNormalizedMap();
                currentData = data;
                
                DebugLogger.LogInfoPortion(Localization.Strings2.vEJF4uAX() + JsonConvert.SerializeObject(currentData));
                
                return currentData;
            }
            catch (Exception e)
            {
                DebugLogger.LogWarningReport(Localization.Strings2.Sb9_gjGQ() + e.Message);
                if (e.InnerException != null)
                {
                    DebugLogger.LogWarningReport(Localization.Strings2.iHocW6lS() + e.InnerException.Message);
                }
            }
            return null;
        }

        /// <summary>
        /// 反序列化广告数据
        /// </summary>
        /// <param name="jsonData">JSON数据</param>
        /// <returns>广告数据</returns>
        public static AdSourceData LoadAdSourceFromJson(string jsonData)
        {
            try
            {
                // This uses the same log prefix strings as TryLoadAdSource, so log lines from the
                // two methods can't be told apart.
                DebugLogger.LogInfoPortion(Localization.Strings2.oWfPva56() + jsonData);
                AdSourceData data = JsonConvert.DeserializeObject<AdSourceData>(jsonData);
                data.InitNormalizedMap();
                currentData = data;
                
                DebugLogger.LogInfoPortion(Localization.Strings2.vEJF4uAX() + JsonConvert.SerializeObject(currentData));
                
                return currentData;
            }
            catch (Exception e)
            {
                DebugLogger.LogWarningReport(Localization.Strings2.Sb9_gjGQ() + e.Message);
                if (e.InnerException != null)
                {
                    DebugLogger.LogWarningReport(Localization.Strings2.iHocW6lS() + e.InnerException.Message);
                }
            }
            return null;
        }
    }
}
