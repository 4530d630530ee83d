using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Strings;

namespace AdSdk
{
    public class NetworkState
    {
        private static Action<List<IPaymentSession>, List<IPaymentProcessor>> initCallback = null;

        private static UnityTimer.Timer interstitialRetryTimer = null;
        private static UnityTimer.Timer rewardRetryTimer = null;

        private static string kwaiKeywords;

        private static List<string> limitCountries = new List<string>();

        private static List<IPaymentSession> kwaiInterstitials = new List<IPaymentSession>();
        private static List<IPaymentProcessor> kwaiRewards = new List<IPaymentProcessor>();

        private static List<IPaymentSession> sourceInterstitials = new List<IPaymentSession>();
        private static List<IPaymentProcessor> sourceRewards = new List<IPaymentProcessor>();

        private static int interstitialIndex = 0;
        private static int rewardIndex = 0;

        private static bool initialized = false;
        private static bool enabled = true;

        public static bool IsEnabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public static string Keywords { get => kwaiKeywords; set => kwaiKeywords = value; }

        public static void ParseRemoteConfig(Dictionary<string, System.Object> config)
        {
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString191(), out System.Object appIdValue))
            {
                SDKConfig.KwaiAppId = appIdValue.ToString();
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetKeywordsKey(), out System.Object keywordsValue))
            {
                Keywords = keywordsValue.ToString();
            }

            List<string> videoUnitIds = new List<string>();
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetVideoUnitKey1(), out System.Object videoValue1))
            {
                string videoUnitId1 = videoValue1.ToString();
                if (!string.IsNullOrEmpty(videoUnitId1))
                {
                    videoUnitIds.Add(videoUnitId1);
                }
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetVideoUnitKey2(), out System.Object videoValue2))
            {
                string videoUnitId2 = videoValue2.ToString();
                if (!string.IsNullOrEmpty(videoUnitId2))
                {
                    videoUnitIds.Add(videoUnitId2);
                }
            }

            List<string> interUnitIds = new List<string>();
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetInterUnitKey1(), out System.Object interValue1))
            {
                string interUnitId1 = interValue1.ToString();
                if (!string.IsNullOrEmpty(interUnitId1))
                {
                    interUnitIds.Add(interUnitId1);
                }
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetInterUnitKey2(), out System.Object interValue2))
            {
                string interUnitId2 = interValue2.ToString();
                if (!string.IsNullOrEmpty(interUnitId2))
                {
                    interUnitIds.Add(interUnitId2);
                }
            }

            SDKConfig.KwaiVideoUnitId = videoUnitIds;
            SDKConfig.KwaiInterUnitId = interUnitIds;

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString194(), out System.Object thresholdValue))
            {
                string thresholdText = thresholdValue.ToString();
                if (int.TryParse(thresholdText, out int threshold))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.Kwai + ApiConstants.DailyLimitSuffix, threshold);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString195() + thresholdText);
                }
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString196(), out System.Object switchValue))
            {
                IsEnabled = switchValue.ToString().Equals(StringTable.GetString197());
            }

            // 解析后台下发的限制国家列表
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString198(), out System.Object limitValue))
            {
                limitCountries = limitValue.ToString().Replace(StringTable.GetString4(), StringTable.GetString10()).Split(new[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(w => w.ToUpper()).Distinct().ToList();
            }
        }

        private static bool IsCountryAllowed()
        {
            string country = MobileData.FallbackTextB;
            if (limitCountries.Count == 0)
            {
                DebugLogger.LogInfoPortion(StringTable.GetNoCountryLimitText());
                return true; // 没有限制列表，所有国家允许投放
            }

            string upperCountry = country.ToUpper();
            if (limitCountries.Contains(upperCountry))
            {
                DebugLogger.LogInfoPortion(StringTable.GetCountryPrefixText() + upperCountry + StringTable.GetString252());
                return true;
            }

            DebugLogger.LogInfoPortion(StringTable.GetCountryPrefixText() + upperCountry + StringTable.GetString253());
            return false;
        }

        public static bool HasEnoughInterstitials()
        {
            int kwaiCount = kwaiInterstitials.Count(w => w.IsAvailable());
            int sourceCount = sourceInterstitials.Count(w => w.IsAvailable());

            return kwaiCount + sourceCount >= 3;
        }

        public static bool HasEnoughRewards()
        {
            int kwaiCount = kwaiRewards.Count(w => w.IsAvailable());
            int sourceCount = sourceRewards.Count(w => w.IsAvailable());

            return kwaiCount + sourceCount >= 3;
        }

        public static bool IsWithinDailyLimit()
        {
            return DailyUsageLimiter.IsAvailable(ApiConstants.Kwai + ApiConstants.DailyLimitSuffix);
        }

        public static double GetMaxInterstitialPrice()
        {
            if (kwaiInterstitials.Count == 0)
            {
                return 0;
            }
            return kwaiInterstitials.Max(w => w.GetStatus().Amount) * 1000;
        }

        public static double GetMaxRewardPrice()
        {
            if (kwaiRewards.Count == 0)
            {
                return 0;
            }
            return kwaiRewards.Max(w => w.GetStatus().Amount) * 1000;
        }

        public static void RecordAdShown()
        {
            int showCount = DailyUsageLimiter.Consume(ApiConstants.Kwai + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetShowCountFormat(), showCount));
        }

        public static void InitKwai(Action<List<IPaymentSession>, List<IPaymentProcessor>> callback)
        {
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetAlreadyInitializedText());
                return;
            }

            // 基础开关总控判断
            if (IsEnabled == false)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetDisabledFormat(), IsEnabled));
                return;
            }

            // 检查国家限制
            if (IsCountryAllowed() == false)
            {
                DebugLogger.LogWarningReport(StringTable.GetCountryBlockedText());
                return;
            }

            // 只在 Android 拉取
            if (Application.platform != RuntimePlatform.Android)
            {
                return;
            }

            // 检查AppId
            if (string.IsNullOrEmpty(SDKConfig.KwaiAppId))
            {
                DebugLogger.LogErrorText(StringTable.GetAppIdMissingText());
                return;
            }

            initCallback = callback;

            string initKeywords = StringTable.GetDefaultKeywords();

#if UNITY_EDITOR
            initKeywords = StringTable.GetEditorKeywords();
#endif

            if (!string.IsNullOrEmpty(Keywords))
            {
                initKeywords = Keywords;
            }


            List<IPaymentSession> interstitials = new List<IPaymentSession>();

            List<IPaymentProcessor> rewards = new List<IPaymentProcessor>();


            KwaiAdsMgr.Init(SDKConfig.KwaiAppId, initKeywords, SDKConfig.IsDebug, (success, code, message) =>
            {
                DebugLogger.LogInfoPortion(string.Format(StringTable.GetInitResultFormat(), success, code, message));

                // 初始化成功
                if (success)
                {
                    initialized = true;
                    // 插屏
                    for (int i = 0; i < SDKConfig.KwaiInterUnitId.Count; i++)
                    {
                        string interUnitId = SDKConfig.KwaiInterUnitId[i];
                        if (!string.IsNullOrEmpty(interUnitId))
                        {
                            DisplayRecord interRecord = new DisplayRecord();
                            interRecord.InterstitialUnitId = interUnitId;

                            InterstitialAdController5 interstitial = new InterstitialAdController5();
                            interstitial.DelaySeconds = i * 10;
                            interstitial.Configure(interRecord);
                            interstitial.Initialize();

                            if (i == 0)
                            {
                                interstitial.PriceReceived += OnKwaiInterstitialPrice;
                            }
                            interstitial.Closed += () =>
                            {
                                ForwardAdSource(interstitial.GetStatus());
                            };

                            interstitials.Add(interstitial);
                        }
                    }

                    // 激励视频
                    for (int i = 0; i < SDKConfig.KwaiVideoUnitId.Count; i++)
                    {
                        string videoUnitId = SDKConfig.KwaiVideoUnitId[i];
                        if (!string.IsNullOrEmpty(videoUnitId))
                        {
                            DisplayRecord videoRecord = new DisplayRecord();
                            videoRecord.RewardedUnitId = videoUnitId;

                            RewardedAdController reward = new RewardedAdController();
                            reward.RetryDelay = i * 10;
                            reward.Configure(videoRecord);
                            reward.Initialize();

                            if (i == 0)
                            {
                                reward.PriceChanged += OnKwaiRewardPrice;
                            }

                            reward.Closed += () =>
                            {
                                ForwardAdSource(reward.GetStatus());
                            };

                            rewards.Add(reward);
                        }
                    }

                    initCallback?.Invoke(interstitials, rewards);
                    initCallback = null;

                    kwaiInterstitials.AddRange(interstitials);
                    kwaiRewards.AddRange(rewards);
                }
            });
        }

        public static void LoadAdSources(AdSourceData source, Action<List<IPaymentSession>, List<IPaymentProcessor>> callback)
        {
            string country = MobileData.FallbackTextB;
            DebugLogger.LogInfoPortion(StringTable.GetCountryLogPrefix() + country);

            AdTypeData adData;
            if (source.TryGetNormalizedAdData(StringTable.GetAdSourceKey(), country, out adData))
            {
                List<IPaymentSession> interstitials = new List<IPaymentSession>();
                if (adData.Interstitial != null)
                {
                    foreach (KeyValuePair<string, float> pair in adData.Interstitial)
                    {
                        DisplayRecord interRecord = new DisplayRecord { InterstitialUnitId = pair.Key, Score = pair.Value };

                        RewardedAdController3 interstitial = new RewardedAdController3();
                        interstitial.Configure(interRecord);
                        interstitial.Initialize();
                        interstitial.PriceChanged += OnSourceInterstitialPrice;
                        interstitial.Closed += () =>
                        {
                            ForwardAdSource(interstitial.GetStatus());
                        };

                        interstitials.Add(interstitial);
                    }

                    interstitials.Sort((x, y) => x.GetStatus().Rating.CompareTo(y.GetStatus().Rating));
                    DebugLogger.LogInfoPortion(string.Format(StringTable.GetInterstitialCountFormat(), interstitials.Count));
                }

                List<IPaymentProcessor> rewards = new List<IPaymentProcessor>();
                if (adData.Reward != null)
                {
                    foreach (KeyValuePair<string, float> pair in adData.Reward)
                    {
                        DisplayRecord videoRecord = new DisplayRecord { RewardedUnitId = pair.Key, Score = pair.Value };

                        RewardedVideoAd reward = new RewardedVideoAd();
                        reward.Configure(videoRecord);
                        reward.Initialize();
                        reward.PriceUpdated += OnSourceRewardPrice;
                        reward.Closing += () =>
                        {
                            ForwardAdSource(reward.GetStatus());
                        };

                        rewards.Add(reward);
                    }

                    rewards.Sort((x, y) => x.GetStatus().Rating.CompareTo(y.GetStatus().Rating));
                    DebugLogger.LogInfoPortion(string.Format(StringTable.GetRewardCountFormat(), rewards.Count));
                }

                callback?.Invoke(interstitials, rewards);

                sourceInterstitials.AddRange(interstitials);
                sourceRewards.AddRange(rewards);
                DebugLogger.LogInfoPortion(string.Format(StringTable.GetTotalCountFormat(), sourceInterstitials.Count, sourceRewards.Count));
            }
        }

        private static void OnKwaiInterstitialPrice(string adUnitId, double price)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetInterstitialPriceFormat(), adUnitId, price));
            if (HasEnoughInterstitials())
            {
                DebugLogger.LogWarningReport(StringTable.GetInterstitialPoolFullText());
                return;
            }

            if (interstitialRetryTimer != null)
            {
                DebugLogger.LogWarningReport(StringTable.GetInterstitialRetryPendingText());
                return;
            }

            // 创建倒计时计时器
            interstitialRetryTimer = UnityTimer.Timer.Register(15f, () =>
            {
                interstitialRetryTimer = null;
                // 超时后重新尝试加载广告
                ReloadNextInterstitial(adUnitId, price);
            }, null, false, true);
        }

        private static void OnKwaiRewardPrice(string adUnitId, double price)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetRewardPriceFormat(), adUnitId, price));
            if (HasEnoughRewards())
            {
                DebugLogger.LogWarningReport(StringTable.GetRewardPoolFullText());
                return;
            }

            if (rewardRetryTimer != null)
            {
                DebugLogger.LogWarningReport(StringTable.GetRewardRetryPendingText());
                return;
            }

            // 创建倒计时计时器
            rewardRetryTimer = UnityTimer.Timer.Register(15f, () =>
            {
                rewardRetryTimer = null;
                // 超时后重新尝试加载广告
                ReloadNextReward(adUnitId, price);
            }, null, false, true);
        }

        private static void OnSourceInterstitialPrice(string adUnitId, double price)
        {
            if (HasEnoughInterstitials())
            {
                DebugLogger.LogWarningReport(StringTable.GetInterstitialPoolFullText());
                return;
            }

            ReloadNextInterstitial(adUnitId, price);
        }

        private static void OnSourceRewardPrice(string adUnitId, double price)
        {
            if (HasEnoughRewards())
            {
                DebugLogger.LogWarningReport(StringTable.GetRewardPoolFullText());
                return;
            }
            ReloadNextReward(adUnitId, price);
        }

        private static void ReloadNextInterstitial(string adUnitId, double price)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetInterstitialReloadFormat(), adUnitId, price, sourceInterstitials.Count, interstitialIndex));
            if (sourceInterstitials.Count > interstitialIndex)
            {
                RewardedAdController3 interstitial = sourceInterstitials[interstitialIndex] as RewardedAdController3;

                if (interstitial != null)
                {
                    if (interstitial.IsAvailable() == false)
                    {
                        interstitial.SetRateG(price);
                        interstitial.LoadAd();
                    }

                    interstitialIndex++;
                    interstitialIndex = interstitialIndex >= sourceInterstitials.Count ? 0 : interstitialIndex;
                }
            }
        }

        private static void ReloadNextReward(string adUnitId, double price)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetRewardReloadFormat(), adUnitId, price, sourceRewards.Count, rewardIndex));
            if (sourceRewards.Count > rewardIndex)
            {
                RewardedVideoAd reward = sourceRewards[rewardIndex] as RewardedVideoAd;

                if (reward != null)
                {
                    if (reward.IsAvailable() == false)
                    {
                        reward.ApplyPrice(price);
                        reward.ResetAndLoad();
                    }

                    rewardIndex++;
                    rewardIndex = rewardIndex >= sourceRewards.Count ? 0 : rewardIndex;
                }
            }
        }

        private static void ForwardAdSource(TextRecord record)
        {
            TextBlock.ForwardSource(record);
        }
    }
}
