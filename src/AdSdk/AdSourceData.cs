/*
 * Holds ad data as a dictionary from source name to country name to AdTypeData, and builds a
 * second lookup map whose keys are passed through TextNormalizer.NormalizeValue. InitNormalizedMap
 * must run after the dictionary is filled; until then both lookups return false. The normalized
 * map is a snapshot, so later edits to the dictionary are not seen until it is rebuilt.
 */
namespace AdSdk
{
    using System.Collections.Generic;
    using OPS.Obfuscator.Attribute;

    /// <summary>
    /// 广告源数据类(兼容SDKConfig混淆)
    /// 存储所有广告源的国家-广告位数据
    /// </summary>
    [DoNotObfuscateClass]
    public class AdSourceData : Dictionary<string, Dictionary<string, AdTypeData>>
    {
        /// <summary>
        /// 归一化后的广告源数据映射（合并重复键）
        /// </summary>
        private Dictionary<string, Dictionary<string, AdTypeData>> _normalizedSources;

        /// <summary>
        /// 归一化广告源数据（合并重复键）
        /// </summary>
        public void InitNormalizedMap()
        {
            // Starts from an empty map on every call, so calling again after edits rebuilds it
            // fully.
            _normalizedSources = new Dictionary<string, Dictionary<string, AdTypeData>>();
            foreach (var source in this)
            {
                string normalizedSourceKey = TextNormalizer.NormalizeValue(source.Key);
                Dictionary<string, AdTypeData> normalizedCountries;
                // When two source keys normalize to the same string, the second reuses the first's
                // inner map, so their countries merge.
                if (!_normalizedSources.TryGetValue(normalizedSourceKey, out normalizedCountries))
                    normalizedCountries = new Dictionary<string, AdTypeData>();

                foreach (var country in source.Value)
                {
                    string normalizedCountryKey = TextNormalizer.NormalizeValue(country.Key);
                    // If country keys collide after normalizing, the one enumerated last wins.
                    normalizedCountries[normalizedCountryKey] = country.Value; // 直接覆盖重复国家键
                }

                _normalizedSources[normalizedSourceKey] = normalizedCountries;
            }
        }

        /// <summary>
        /// 尝试获取归一化后的广告数据（键经归一化）
        /// </summary>
        public bool TryGetNormalizedAdData(string sourceName, string countryName, out AdTypeData adTypeData)
        {
            adTypeData = null;
            // A null map means InitNormalizedMap has not run yet.
            if (string.IsNullOrEmpty(sourceName) || string.IsNullOrEmpty(countryName) || _normalizedSources == null)
                return false;

            string normalizedSource = TextNormalizer.NormalizeValue(sourceName);
            string normalizedCountry = TextNormalizer.NormalizeValue(countryName);

            Dictionary<string, AdTypeData> countryToAdTypeDataMap;
            // Short-circuits, so adTypeData stays null when the source is not found.
            return _normalizedSources.TryGetValue(normalizedSource, out countryToAdTypeDataMap) &&
                   countryToAdTypeDataMap.TryGetValue(normalizedCountry, out adTypeData);
        }

        /// <summary>
        /// 尝试获取归一化后的广告源（键经归一化）
        /// </summary>
        public bool TryGetNormalizedSource(string sourceName, out Dictionary<string, AdTypeData> countryData)
        {
            countryData = null;
            if (string.IsNullOrEmpty(sourceName) || _normalizedSources == null)
                return false;

            string normalizedSource = TextNormalizer.NormalizeValue(sourceName);
            // Hands out the internal inner map itself, so changes the caller makes to it change
            // later lookups.
            return _normalizedSources.TryGetValue(normalizedSource, out countryData);
        }
    }
}
