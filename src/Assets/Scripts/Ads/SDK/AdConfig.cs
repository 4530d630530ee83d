/*
 * Holds two string-keyed float maps, one for reward ads and one for interstitial ads, behind
 * read-write properties that hand the private fields straight through with no copying or
 * validation.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using UnityEngine;

namespace AdSdk
{
    /// <summary>
    /// 广告类型数据 - 简化版本，直接使用配置中的原始字段值
    /// </summary>
    [OPS.Obfuscator.Attribute.DoNotObfuscateClassAttribute]
    public class AdTypeData
    {
        #region 配置字段
        /// <summary>
        /// Both maps stay null until assigned, and the getters return the stored instance itself,
        /// so a caller that edits the returned dictionary changes this object's data.
        /// </summary>
        private Dictionary<string, float> rewardMap;              // reward
        private Dictionary<string, float> interstitialMap;        // interstitial
        #endregion

        #region 便捷属性
        /// <summary>
        /// 插屏广告概率
        /// </summary>
        public Dictionary<string, float> Interstitial 
        { 
            get => interstitialMap; 
            set => interstitialMap = value;
        }
        
        /// <summary>
        /// 激励广告概率
        /// </summary>
        public Dictionary<string, float> Reward 
        { 
            get => rewardMap; 
            set => rewardMap = value;
        }
        #endregion
    }
}
