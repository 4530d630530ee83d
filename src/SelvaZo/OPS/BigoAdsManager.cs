/*
 * Keeps one shared, static set of Bigo ad state: the ApplyConfig* methods read an app id, unit
 * ids, a usage threshold, an on/off switch and a channel list from a dictionary into SDKConfig and
 * the static fields. The Initialize* methods check that state, start BigoAdSdk and, when its
 * completion event fires, build splash, interstitial and rewarded units and hand them once to the
 * caller's callback. The LoadInterstitialAds* methods build scored units from AdSourceData, sort
 * them by rating and append them to interstitialAds and rewardAds. They also wire failure events
 * to LoadNextInterstitialAd and LoadNextRewardAd, which step through those lists round-robin using
 * interstitialIndex and rewardIndex, and OnBiddingResult, fed by the event bus, resets both
 * indexes. Every Log* counter draws on one DailyUsageLimiter key, whose threshold ApplyConfig*
 * sets and IsSplashReady* reads.
 */
namespace AdSdk {
    using System.Collections.Generic;
    using System;
    using System.Linq;
    using BigoAds.Scripts.Api;

    /// <summary>
    /// Every field and every member except the empty constructor is static, so all callers in the
    /// process share one set of ad lists, round-robin indexes, the on/off flag, the channel list
    /// and the pending init callback.
    /// </summary>
    public class BigoAdsManager
    {
        /// <summary>
        /// Upper-cased channel names stored by the last ApplyConfig* call that found its
        /// channel-list key. Each such call replaces the whole list and never adds to it.
        /// IsChannelEnabled lets initialization go ahead when this list is empty or contains the
        /// current channel, and blocks it otherwise.
        /// </summary>
        private static List<string> excludedChannels = new List<string>();
        /// <summary>
        /// Becomes true only inside the BigoAdSdk.OnInitFinish handlers, not when an Initialize*
        /// method is called. A second Initialize* call made before the SDK reports completion
        /// therefore passes the first guard and registers another completion handler.
        /// </summary>
        private static bool isInitialized = false;

        // 广告开关设置
        private static bool adsEnabled = true;

        // 插屏广告
        private static List<IPaymentSession> interstitialAds = new List<IPaymentSession>();

        // 激励式广告
        private static List<IPaymentProcessor> rewardAds = new List<IPaymentProcessor>();

        // 索引控制
        private static int interstitialIndex = 0;

        /// <summary>
        /// Position in rewardAds that LoadNextRewardAd will reload next. It moves on by one after
        /// each reload request and wraps to 0 at the end of the list, and OnBiddingResult resets it
        /// to 0. interstitialIndex plays the same role for interstitialAds and
        /// LoadNextInterstitialAd.
        /// </summary>
        private static int rewardIndex = 0;

        // 回调函数
        private static Action<List<IPaymentSession>, List<IPaymentProcessor>, IPaymentCanceller> initCallback;

        /// <summary>
        /// Takes one use from the DailyUsageLimiter entry keyed by ApiConstants.Bigo plus
        /// DailyLimitSuffix and logs the count that Consume returns. Every Log* method in this
        /// class builds the same key, so interstitial and reward counters all draw on one shared
        /// tally whatever their log text says. ApplyConfig* sets that key's threshold from the
        /// delay-time value, and IsSplashReady* queries it.
        /// </summary>
        public static void LogInterstitialShowCount()
        {
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整插屏变现序列{count}");
        }

        // 广告判断
        public static bool ReportInterstitialFailures()
        {
            // Counts interstitial entries whose IsAvailable is true, then walks the list a second
            // time to log the title of each available one. The result is true only when at least
            // two are available, so an empty list or a single ready ad returns false. Example:
            // three entries with availability true, false, true give a count of 2 and return true.
            int adCount = interstitialAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in interstitialAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        // 广告开关设置
        public static bool IsAdsEnabled
        {
            // The property, every GetAdsEnabled* getter and every SetAdsEnabled* setter read or
            // write this one adsEnabled field, which starts as true. Initialize* reads it through
            // this property, and ApplyConfig* writes it through the setter.
            get { return adsEnabled; }
            set { adsEnabled = value; }
        }

        // 广告判断
        public static bool LogInterstitialFailures()
        {
            // Same count-and-log as ReportInterstitialFailures. This is the copy
            // LoadNextInterstitialAd calls: a true result (two or more interstitials available)
            // makes that method return without asking any entry to reload.
            int adCount = interstitialAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in interstitialAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        // 开关设置
        public static void SetAdsEnabledH(bool enabled)
        {
            // Within the shown code the flag is read only by the Initialize* guards and the
            // getters. Changing it after an Initialize* call has passed its checks does not affect
            // that run or the reload loop; it only decides later Initialize* calls.
            adsEnabled = enabled;
        }

        // 设置广告数据
        public static void LoadInterstitialAds(AdSourceData sourceData, Action<List<IPaymentSession>, List<IPaymentProcessor>> onLoaded)
        {
            // 获取适配渠道
            string channel = MobileData.FallbackTextB;
            // Looks up the BigoAds section for the current channel. When nothing is found the
            // method does nothing at all: onLoaded is not invoked, the shared lists stay as they
            // are, no reload starts and nothing is subscribed on the bus.
            if (sourceData.TryGetNormalizedAdData("BigoAds", channel, out AdTypeData adTypeData))
            {
                // 1. 获取插屏广告组
                List<IPaymentSession> interstitials = new List<IPaymentSession>();
                // A null Interstitial map leaves this batch empty. Otherwise each key becomes a
                // unit id and each value that unit's Score. After the loop the batch is sorted by
                // the Rating each status reports, highest first: ratings 2, 7, 5 end up as 7, 5,
                // 2.
                if (adTypeData.Interstitial != null)
                {
                    foreach (var entry in adTypeData.Interstitial)
                    {
                        // InterstitialAdController4 is the only interstitial type that
                        // LoadNextInterstitialAd reloads and the only one given the
                        // request-failure hook further down.
                        var interstitial = new InterstitialAdController4();
                        interstitial.Configure(new DisplayRecord()
                        {
                            InterstitialUnitId = entry.Key,
                            Score = entry.Value
                        });
                        // The close handler lambda captures this iteration's interstitial
                        // variable. Each close therefore forwards the status of that particular
                        // unit to ForwardStatus, not the status of the last unit created.
                        interstitial.Initialize();
                        interstitial.OnAdClosed += () => ForwardStatus(interstitial.GetStatus());
                        interstitials.Add(interstitial);
                    }

                    // 增加插屏广告排序
                    interstitials.Sort((left, right) => right.GetStatus().Rating.CompareTo(left.GetStatus().Rating));
                }

                // 2. 获取激励广告组
                List<IPaymentProcessor> rewards = new List<IPaymentProcessor>();
                // The rewarded batch follows the interstitial pattern. It builds
                // BigoRewardedController units keyed by RewardedUnitId with the map value as
                // Score, forwards status when OnDismissed fires, and sorts highest Rating first. A
                // null Reward map leaves the batch empty.
                if (adTypeData.Reward != null)
                {
                    foreach (var entry in adTypeData.Reward)
                    {
                        // BigoRewardedController is the only reward type that LoadNextRewardAd
                        // reloads with RecreateAd and the only one given OnRewardLoadFailed.
                        var reward = new BigoRewardedController();
                        reward.Configure(new DisplayRecord()
                        {
                            RewardedUnitId = entry.Key,
                            Score = entry.Value,
                        });
                        reward.Initialize();
                        reward.OnDismissed += () => ForwardStatus(reward.GetStatus());
                        rewards.Add(reward);
                    }

                    // 增加激励广告排序
                    rewards.Sort((left, right) => right.GetStatus().Rating.CompareTo(left.GetStatus().Rating));
                }

                // 处理回调
                onLoaded?.Invoke(interstitials, rewards);

                // 读取所有广告
                interstitialAds.AddRange(interstitials);
                // onLoaded, invoked just before these appends, sees only this call's sorted
                // batches. The shared lists then receive the batches after any earlier entries and
                // never drop one here. After several calls the combined lists are ordered by
                // rating only within each batch, and index 0 is the top entry of the first batch.
                rewardAds.AddRange(rewards);

                // 设置回调
                for (int i = 0; i < interstitialAds.Count; i++)
                {
                    // Hooks the failure event on every entry except the last one in the combined
                    // list, so a failed request from any earlier entry calls
                    // LoadNextInterstitialAd to try the next. With three entries, indexes 0 and 1
                    // are hooked and index 2 is not. Removing the handler before adding it keeps
                    // repeated loader calls from stacking a second copy on an entry that is
                    // already hooked. An entry that was last in one call gets hooked by a later
                    // call once more entries follow it.
                    if (i < interstitialAds.Count - 1)
                    {
                        if (interstitialAds[i] is InterstitialAdController4 interstitialController) { interstitialController.OnRequestFailed -= OnInterstitialRequestFailed; interstitialController.OnRequestFailed += OnInterstitialRequestFailed; }
                    }
                }

                // Same rule for rewards: every rewardAds entry but the last that is a
                // BigoRewardedController gets OnRewardLoadFailed on OnLoadFailed, which chains to
                // LoadNextRewardAd. After the hooks, one reload is started for each list and
                // OnBiddingResult is subscribed to TextBlock events on every call that found data.
                for (int i = 0; i < rewardAds.Count; i++)
                {
                    if (i < rewardAds.Count - 1)
                    {
                        if (rewardAds[i] is BigoRewardedController rewardController) { rewardController.OnLoadFailed -= OnRewardLoadFailed; rewardController.OnLoadFailed += OnRewardLoadFailed; }
                    }
                }

                // 开始缓存广告
                LoadNextInterstitialAd();

                // 开始缓存广告
                LoadNextRewardAd();

                // 设置回调
                EventBus.Instance.Subscribe<TextBlock>(OnBiddingResult, 0, null);
            }
        }


        // 设置广告数据
        public static void LoadInterstitialAdsRetry(AdSourceData sourceData, Action<List<IPaymentSession>, List<IPaymentProcessor>> onLoaded)
        {
            // 获取适配渠道
            string channel = MobileData.FallbackTextB;
            // Same steps as LoadInterstitialAds: the same lookup, batch building and sorting,
            // appending to the shared lists, failure hooks, reload start and bus subscription.
            // Calling both methods adds two batches for the same channel to the shared lists.
            if (sourceData.TryGetNormalizedAdData("BigoAds", channel, out AdTypeData adTypeData))
            {
                // 1. 获取插屏广告组
                List<IPaymentSession> interstitials = new List<IPaymentSession>();
                if (adTypeData.Interstitial != null)
                {
                    foreach (var entry in adTypeData.Interstitial)
                    {
                        // Again only InterstitialAdController4 units are created, so every entry
                        // this method adds can be reloaded by LoadNextInterstitialAd.
                        var interstitial = new InterstitialAdController4();
                        interstitial.Configure(new DisplayRecord()
                        {
                            InterstitialUnitId = entry.Key,
                            Score = entry.Value
                        });
                        // Initialize runs on each unit before its close handler is attached and
                        // before the unit joins the batch, as in the other loaders.
                        interstitial.Initialize();
                        interstitial.OnAdClosed += () => ForwardStatus(interstitial.GetStatus());
                        interstitials.Add(interstitial);
                    }

                    // 增加插屏广告排序
                    interstitials.Sort((left, right) => right.GetStatus().Rating.CompareTo(left.GetStatus().Rating));
                }

                // 2. 获取激励广告组
                List<IPaymentProcessor> rewards = new List<IPaymentProcessor>();
                // A null Reward map leaves the rewarded batch empty; the interstitial part still
                // runs and onLoaded still receives both lists.
                if (adTypeData.Reward != null)
                {
                    foreach (var entry in adTypeData.Reward)
                    {
                        var reward = new BigoRewardedController();
                        reward.Configure(new DisplayRecord()
                        {
                            RewardedUnitId = entry.Key,
                            Score = entry.Value,
                        });
                        reward.Initialize();
                        reward.OnDismissed += () => ForwardStatus(reward.GetStatus());
                        rewards.Add(reward);
                    }

                    // 增加激励广告排序
                    rewards.Sort((left, right) => right.GetStatus().Rating.CompareTo(left.GetStatus().Rating));
                }

                // 处理回调
                onLoaded?.Invoke(interstitials, rewards);

                // 读取所有广告
                interstitialAds.AddRange(interstitials);
                rewardAds.AddRange(rewards);

                // 设置回调
                for (int i = 0; i < interstitialAds.Count; i++)
                {
                    // The "all but last" rule counts over the whole shared interstitial list,
                    // including entries added by other loader calls, not just this call's batch.
                    if (i < interstitialAds.Count - 1)
                    {
                        if (interstitialAds[i] is InterstitialAdController4 interstitialController) { interstitialController.OnRequestFailed -= OnInterstitialRequestFailed; interstitialController.OnRequestFailed += OnInterstitialRequestFailed; }
                    }
                }

                // Reward hooks follow the same all-but-last rule over the whole shared rewardAds
                // list.
                for (int i = 0; i < rewardAds.Count; i++)
                {
                    if (i < rewardAds.Count - 1)
                    {
                        if (rewardAds[i] is BigoRewardedController rewardController) { rewardController.OnLoadFailed -= OnRewardLoadFailed; rewardController.OnLoadFailed += OnRewardLoadFailed; }
                    }
                }

                // 开始缓存广告
                LoadNextInterstitialAd();

                // 开始缓存广告
                LoadNextRewardAd();

                // 设置回调
                EventBus.Instance.Subscribe<TextBlock>(OnBiddingResult, 0, null);
            }
        }

        // 开关判断
        public static bool GetAdsEnabled()
        {
            // Returns only the on/off flag; it says nothing about whether the SDK has finished
            // initializing.
            return adsEnabled;
        }

        // 初始化
        public static void InitializeBigo(Action<List<IPaymentSession>, List<IPaymentProcessor>, IPaymentCanceller> onInitialized)
        {
            // 检测重复初始化
            if (isInitialized)
            {
                // The guards run in a fixed order: already initialized, ads switched off, channel
                // not enabled, then missing app id. The first one that fails logs and returns
                // before initCallback is stored or the SDK is touched, so the caller's callback is
                // never invoked on these paths.
                DebugLogger.LogWarningReport("初始化重复 请检测您的参数配置");

                return;
            }

            // The flag is false when an ApplyConfig* call found an on/off value other than its
            // exact expected word, or when a SetAdsEnabled* call cleared it.
            if (!IsAdsEnabled)
            {
                DebugLogger.LogWarningReport($"广告已经关闭 - > {IsAdsEnabled}");

                return;
            }

            // IsChannelEnabled returns true when no channel list has been configured, so an empty
            // list does not block initialization.
            if (!IsChannelEnabled())
            {
                DebugLogger.LogWarningReport("适配渠道未配置 请检测您的参数配置");

                return;
            }

            // Null and empty both stop here. ApplyConfig* is the shown writer of BigoAppId, and it
            // sets a value only when the app-id key is present.
            if (string.IsNullOrEmpty(SDKConfig.BigoAppId))
            {
                DebugLogger.LogErrorText("聚合库参数请检测后再重试");

                return;
            }

            // 回调处理
            initCallback = onInitialized;

            // The completion handler is attached before BigoAdSdk.Initialize is called, so it is
            // already in place whenever the SDK raises the event. Each call that gets past the
            // guards adds one more handler to this static event.
            BigoAdSdk.OnInitFinish += () =>
            {
                // This variant re-checks isInitialized inside the handler. If the event fires
                // again, or a second handler from a repeated call runs, that later run returns
                // before building a second set of units.
                if (isInitialized)
                {
                    return;
                }

                DebugLogger.LogInfoPortion("初始化成功......");

                isInitialized = true;

                // 开屏广告单元
                SplashAd splashAd = null;
                // A splash unit is created only when SDKConfig.BigoSplashUnitId is set. None of
                // the ApplyConfig* methods shown write it, so otherwise splashAd stays null and
                // the callback receives null in that slot.
                if (!string.IsNullOrEmpty(SDKConfig.BigoSplashUnitId))
                {
                    var splash = new SplashAd();
                    splash.Configure(new DisplayRecord()
                    {
                        SplashUnitId = SDKConfig.BigoSplashUnitId
                    });
                    splash.Initialize();

                    splashAd = splash;
                }

                // 插屏广告单元
                var interstitials = new List<IPaymentSession>();
                // Builds one InterstitialAdController for each non-empty id in
                // SDKConfig.BigoInterUnitId, with RetryDelaySeconds taken from the id's position:
                // 0 for the first, 10 for the second. The index also counts skipped empty ids, so
                // the ids ["", "x"] give x a delay of 10.
                for (int i = 0; i < SDKConfig.BigoInterUnitId.Count; i++)
                {
                    var unitId = SDKConfig.BigoInterUnitId[i];
                    if (!string.IsNullOrEmpty(unitId))
                    {
                        var interstitial = new InterstitialAdController() { RetryDelaySeconds = i * 10 };
                        interstitial.Configure(new DisplayRecord()
                        {
                            InterstitialUnitId = unitId
                        });
                        interstitial.Initialize();
                        // These units go only to initCallback; they are not added to
                        // interstitialAds. LoadNextInterstitialAd reloads only
                        // InterstitialAdController4 entries, so the reload started below acts only
                        // on units added by a LoadInterstitialAds* call.
                        interstitial.Dismissed += () => ForwardStatus(interstitial.GetStatus());
                        interstitials.Add(interstitial);
                    }
                }

                // 激励式广告单元

                var rewards = new List<IPaymentProcessor>();
                // Rewarded units follow the same pattern: one RewardedAdController2 per non-empty
                // BigoVideoUnitId entry, RetryDelay set to position times 10, and status forwarded
                // when OnCompleted fires. ApplyConfig* puts the horizontal id before the vertical
                // one, so with both present the horizontal unit gets 0 and the vertical one 10.
                for (int i = 0; i < SDKConfig.BigoVideoUnitId.Count; i++)
                {
                    var unitId = SDKConfig.BigoVideoUnitId[i];
                    if (!string.IsNullOrEmpty(unitId))
                    {
                        var reward = new RewardedAdController2() { RetryDelay = i * 10 };
                        reward.Configure(new DisplayRecord()
                        {
                            RewardedUnitId = unitId
                        });
                        reward.Initialize();
                        // Like the interstitials built above, these units are handed only to the
                        // callback and never enter rewardAds.
                        reward.OnCompleted += () => ForwardStatus(reward.GetStatus());

                        rewards.Add(reward);
                    }
                }

                // 回调初始化完成
                initCallback?.Invoke(interstitials, rewards, (IPaymentCanceller)splashAd);
                // Clearing the stored callback after its single call means any later run of a
                // completion handler finds null, and the ?. skips the call. The caller is
                // therefore told about initialization once.
                initCallback = null;

                // 开始缓存广告
                LoadNextInterstitialAd();

                // 开始缓存广告
                LoadNextRewardAd();
            };

            // Starts the SDK with the stored app id, the debug flag and the channel label UnityH5.
            // InitializeBigoRelay, Secondary and Third pass the same label, while
            // InitializeBigoAlt and InitializeBigoRetry pass UnitySDK.
            BigoAdSdk.Initialize(new BigoAdConfig.Builder()
                .SetAppId(SDKConfig.BigoAppId)
                .SetDebugLog(SDKConfig.IsDebug)
                .SetChannel("UnityH5")
                .Build());
        }

        /// <summary>
        /// Asks at most one rewarded entry to reload, round-robin. It stops when
        /// ReportRewardFailuresH finds two or more available, or when any entry's status is
        /// published. Otherwise it calls RecreateAd on the entry at rewardIndex if that entry is a
        /// BigoRewardedController, then advances the index. It is called by the loaders and
        /// initializers, by OnRewardLoadFailed and by OnBiddingResult.
        /// </summary>
        private static void LoadNextRewardAd()
        {
            // ReportRewardFailuresH also logs the title of every available entry while it makes
            // this check.
            if (ReportRewardFailuresH())
            {
                DebugLogger.LogWarningReport("广告正在显示中 请稍候操作");

                return;
            }

            // A single published entry anywhere in rewardAds blocks the request, however many
            // entries there are; an empty list never blocks here.
            if (HasPublishedRewardAd())
            {
                DebugLogger.LogWarningReport("广告正在加载中 请稍候操作");

                return;
            }

            // 遍历广告列表
            if (rewardAds.Count > rewardIndex)
            {
                // An empty list skips the request. An entry of another type leaves rewardIndex
                // unchanged, so the next call lands on that same entry again. Wrap example: with 3
                // entries and index 2, RecreateAd runs, the index becomes 3 and then wraps to 0.
                if (rewardAds[rewardIndex] is BigoRewardedController rewardController)
                {
                    // 赋值数据
                    rewardController.RecreateAd();

                    // 序列加1
                    rewardIndex++;

                    // 循环检测
                    rewardIndex = rewardIndex >= rewardAds.Count ? 0 : rewardIndex;
                }
            }
        }

        // 广告判断
        public static bool ReportRewardFailures()
        {
            // Reward counterpart of ReportInterstitialFailures: true only when at least two
            // rewardAds entries are available, logging each available title. Zero or one available
            // gives false.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        /// <summary>
        /// Consumes one use from the shared limiter key and logs the count that comes back; it has
        /// no separate reward counter.
        /// </summary>
        public static void LogRewardShowCount()
        {
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整插屏变现序列{count}");
        }

        /// <summary>
        /// Every close, dismiss and complete handler attached in this class routes through this
        /// method, which passes the unit's status record to TextBlock.ForwardSource.
        /// </summary>
        private static void ForwardStatus(TextRecord record)
        {
            TextBlock.ForwardSource(record);
        }

        /// <summary>
        /// Uses the same shared limiter key as the other Log* methods, so a click logged here
        /// advances the same count as loads and shows.
        /// </summary>
        public static void LogRewardClickCount()
        {
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整插屏变现序列{count}");
        }

        /// <summary>
        /// One more consumer of the shared limiter key; its count grows together with every other
        /// Log* call in this class.
        /// </summary>
        public static void LogRewardLoadCount()
        {
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整激励变现序列{count}");
        }

        // 开关设置
        public static bool GetAdsEnabledAlt()
        {
            // Another plain read of the one adsEnabled field.
            return adsEnabled;
        }

        /// <summary>
        /// Interstitial counterpart of LoadNextRewardAd. It skips when LogInterstitialFailures
        /// finds two or more available or any entry is published. Otherwise it calls
        /// ReloadAfterDelay on the InterstitialAdController4 at interstitialIndex and moves the
        /// index on, wrapping to 0 at the end. It is called after each loader and initializer, from
        /// OnInterstitialRequestFailed and from OnBiddingResult.
        /// </summary>
        private static void LoadNextInterstitialAd()
        {
            // 请求前判断
            if (LogInterstitialFailures())
            {
                // 广告正在加载中
                DebugLogger.LogWarningReport("广告正在加载中 请稍候操作");

                return;
            }

            // 请求前判断
            if (HasPublishedInterstitialAd())
            {
                // 广告正在缓存中
                DebugLogger.LogWarningReport("广告正在缓存中 请稍候操作");

                return;
            }

            // 遍历广告列表
            if (interstitialAds.Count > interstitialIndex)
            {
                // Example: with two entries and index 1, entry 1 reloads, the index becomes 2 and
                // wraps to 0. An entry of another type at the index is skipped without advancing,
                // so repeated calls keep stopping on it.
                if (interstitialAds[interstitialIndex] is InterstitialAdController4 interstitialController)
                {
                    // 赋值数据
                    interstitialController.ReloadAfterDelay();

                    // 序列加1
                    interstitialIndex++;

                    // 循环检测
                    interstitialIndex = interstitialIndex >= interstitialAds.Count ? 0 : interstitialIndex;
                }
            }
        }

        /// <summary>
        /// Plain read of the shared adsEnabled flag.
        /// </summary>
        public static bool GetAdsEnabledB()
        {
            return adsEnabled;
        }

        /// <summary>
        /// Decides from the current channel whether initialization may go ahead. An empty
        /// excludedChannels list returns true, a list that contains the upper-cased channel returns
        /// true, and any other list returns false. The channel only goes through ToUpper, with no
        /// separator rewriting, so it must match the stored form exactly. A stored "AB-C" matches
        /// channel "ab-c" but not "ab_c".
        /// </summary>
        private static bool IsChannelEnabled()
        {
            // 获取渠道
            string channel = MobileData.FallbackTextB;

            // 是否存在数据
            if (excludedChannels.Count == 0)
            {
                DebugLogger.LogInfoPortion(@"渠道数据为空无法判断");

                return true;
            }

            // 渠道变大写
            var upperChannel = channel.ToUpper();

            // 判断是否包含
            if (excludedChannels.Contains(upperChannel))
            {
                DebugLogger.LogInfoPortion($@"当前渠道：{upperChannel} - 已经启动SDK");

                return true;
            }

            DebugLogger.LogInfoPortion($@"当前渠道：{upperChannel} - 没有启动SDK");

            return false;
        }

        /// <summary>
        /// Consumes from the shared limiter key and logs the result, like every other Log* method.
        /// </summary>
        public static void LogInterstitialLoadCount()
        {
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整插屏变现序列{count}");
        }

        /// <summary>
        /// Shared-key consumer again; its log line uses the same template as the reward-load
        /// counters.
        /// </summary>
        public static void LogInterstitialClickCount()
        {
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整激励变现序列{count}");
        }

        /// <summary>
        /// Same body as LogInterstitialShowCount.
        /// </summary>
        public static void LogInterstitialShowCountAlt()
        {
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整插屏变现序列{count}");
        }

        /// <summary>
        /// Same two-or-more-available test over rewardAds as ReportRewardFailures, with the same
        /// logging of each available title.
        /// </summary>
        public static bool ReportRewardFailuresAlt()
        {
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        // 开关设置
        public static void SetAdsEnabledAlt(bool enabled)
        {
            // Writes the single shared adsEnabled flag, as every SetAdsEnabled* method does.
            adsEnabled = enabled;
        }

        // 初始化
        public static void InitializeBigoAlt(Action<List<IPaymentSession>, List<IPaymentProcessor>, IPaymentCanceller> onInitialized)
        {
            // 检测重复初始化
            if (isInitialized)
            {
                // Runs the same four guards, in the same order, as InitializeBigo.
                DebugLogger.LogWarningReport("初始化重复 请检测您的参数配置");

                return;
            }

            if (!IsAdsEnabled)
            {
                DebugLogger.LogWarningReport($"广告已经关闭 - > {IsAdsEnabled}");

                return;
            }

            if (!IsChannelEnabled())
            {
                DebugLogger.LogWarningReport("适配渠道未配置 请检测您的参数配置");

                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.BigoAppId))
            {
                DebugLogger.LogErrorText("聚合库参数请检测后再重试");

                return;
            }

            // 回调处理
            initCallback = onInitialized;

            // Unlike InitializeBigo, this handler does not re-check isInitialized. Every time it
            // runs it sets the flag, builds a fresh splash, interstitial and rewarded set and
            // starts reloads. Only the first run reaches the caller, because initCallback is
            // cleared after it.
            BigoAdSdk.OnInitFinish += () =>
            {
                DebugLogger.LogInfoPortion("初始化成功......");

                isInitialized = true;

                // 开屏广告单元
                SplashAd splashAd = null;
                if (!string.IsNullOrEmpty(SDKConfig.BigoSplashUnitId))
                {
                    var splash = new SplashAd();
                    splash.Configure(new DisplayRecord()
                    {
                        SplashUnitId = SDKConfig.BigoSplashUnitId
                    });
                    splash.Initialize();

                    splashAd = splash;
                }

                // 插屏广告单元
                var interstitials = new List<IPaymentSession>();
                for (int i = 0; i < SDKConfig.BigoInterUnitId.Count; i++)
                {
                    var unitId = SDKConfig.BigoInterUnitId[i];
                    if (!string.IsNullOrEmpty(unitId))
                    {
                        // Same positional retry delay as the other initializers: position in
                        // BigoInterUnitId times 10.
                        var interstitial = new InterstitialAdController() { RetryDelaySeconds = i * 10 };
                        interstitial.Configure(new DisplayRecord()
                        {
                            InterstitialUnitId = unitId
                        });
                        interstitial.Initialize();
                        interstitial.Dismissed += () => ForwardStatus(interstitial.GetStatus());
                        interstitials.Add(interstitial);
                    }
                }

                // 激励式广告单元

                var rewards = new List<IPaymentProcessor>();
                for (int i = 0; i < SDKConfig.BigoVideoUnitId.Count; i++)
                {
                    var unitId = SDKConfig.BigoVideoUnitId[i];
                    if (!string.IsNullOrEmpty(unitId))
                    {
                        // Rewarded retry delay is likewise position in BigoVideoUnitId times 10.
                        var reward = new RewardedAdController2() { RetryDelay = i * 10 };
                        reward.Configure(new DisplayRecord()
                        {
                            RewardedUnitId = unitId
                        });
                        reward.Initialize();
                        reward.OnCompleted += () => ForwardStatus(reward.GetStatus());

                        rewards.Add(reward);
                    }
                }

                // 回调初始化完成
                initCallback?.Invoke(interstitials, rewards, (IPaymentCanceller)splashAd);
                initCallback = null;

                // 开始缓存广告
                LoadNextInterstitialAd();

                // 开始缓存广告
                LoadNextRewardAd();
            };

            // Passes UnitySDK as the channel label, as InitializeBigoRetry does.
            BigoAdSdk.Initialize(new BigoAdConfig.Builder()
                .SetAppId(SDKConfig.BigoAppId)
                .SetDebugLog(SDKConfig.IsDebug)
                .SetChannel("UnitySDK")
                .Build());
        }

        // 数据赋值
        public static void ApplyConfig(Dictionary<string, object> config)
        {
            // 读取APPID
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "bigo_app_id", out var appId) == true)
            {
                // Every key is read through TryGetValueByNormalizedAlias, and each value found is
                // turned into text with ToString. The app id is replaced only when its key is
                // found, so a missing key keeps the earlier SDKConfig.BigoAppId.
                SDKConfig.BigoAppId = appId.ToString();
            }

            // 横版视频
            var videoUnitIds = new List<string>();
            // Video ids are collected horizontal first, then vertical, and empty strings are
            // dropped. That order fixes each rewarded unit's RetryDelay at initialization: with
            // both present the horizontal one gets 0 and the vertical one 10; with only the
            // vertical one, it gets 0.
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "bigo_video_h_id", out var horizontalVideoId))
            {
                // 转成string
                var unitId = horizontalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "bigo_video_v_id", out var verticalVideoId))
            {
                // 转成string
                var unitId = verticalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            // 插屏广告
            var interUnitIds = new List<string>();
            // Interstitial ids are collected A first, then B, under the same rule; whichever is
            // present first gets position 0 and a retry delay of 0.
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "bigo_inter_a_id", out var interAId))
            {
                // 转成string
                var unitId = interAId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "bigo_inter_b_id", out var interBId))
            {
                // 转成string
                var unitId = interBId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            // Both id lists are replaced on every call, even when none of their keys are present,
            // which leaves SDKConfig with empty lists in that case.
            SDKConfig.BigoInterUnitId = interUnitIds;
            SDKConfig.BigoVideoUnitId = videoUnitIds;

            // 刷新时间
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "ad_delay_time", out var delayTime))
            {
                // A value that parses as an int becomes the threshold for the shared limiter key
                // that the Log* methods consume and IsSplashReady* checks. Text such as "30s"
                // fails int.TryParse, is logged and leaves the threshold unchanged.
                var delayText = delayTime.ToString();
                if (int.TryParse(delayText, out int delay))
                {
                    // 修改刷新时间
                    DailyUsageLimiter.SetThreshold(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix, delay);
                }
                else
                {
                    DebugLogger.LogInfoPortion($"数据转化id失败: {delayText}");
                }
            }

            // 开关
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "on_off", out var onOff))
            {
                // Exact, case-sensitive comparison: only "ON" turns ads on, and "on", "true" or
                // any other value found under this key turns them off. A missing key leaves the
                // switch as it was.
                IsAdsEnabled = onOff.ToString().Equals("ON");
            }

            // 被排渠道
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "excluded", out var excluded))
            {
                // Turns one delimited string into the channel list. Underscores become hyphens,
                // the text is split on ASCII or full-width commas and semicolons with empty pieces
                // dropped, each piece is upper-cased and duplicates are removed. Example:
                // "ab_c,ab-c;;xy" becomes ["AB-C", "XY"]. Pieces are not trimmed, so "a, b" yields
                // "A" and " B" with its leading space.
                excludedChannels = excluded.ToString().Replace("_", "-").Split(new[] { ',', ';', '，', '；' },
                                StringSplitOptions.RemoveEmptyEntries).Select(channel => channel.ToUpper()).Distinct()
                            .ToList();
            }
        }

        /// <summary>
        /// Nothing to set up: every member this class uses is static.
        /// </summary>
        public BigoAdsManager()
        {
        }

        // 初始化
        public static void InitializeBigoRetry(Action<List<IPaymentSession>, List<IPaymentProcessor>, IPaymentCanceller> onInitialized)
        {
            // 检测重复初始化
            if (isInitialized)
            {
                // Same guard order as InitializeBigo. This variant also uses the UnitySDK label
                // and a completion handler without the isInitialized re-check, like
                // InitializeBigoAlt.
                DebugLogger.LogWarningReport("初始化重复 请检测您的参数配置");

                return;
            }

            if (!IsAdsEnabled)
            {
                DebugLogger.LogWarningReport($"广告已经关闭 - > {IsAdsEnabled}");

                return;
            }

            if (!IsChannelEnabled())
            {
                DebugLogger.LogWarningReport("适配渠道未配置 请检测您的参数配置");

                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.BigoAppId))
            {
                DebugLogger.LogErrorText("聚合库参数请检测后再重试");

                return;
            }

            // 回调处理
            initCallback = onInitialized;

            // Each time this handler runs it builds a new set of units. After the first run,
            // initCallback is null, so later sets are not passed to any caller.
            BigoAdSdk.OnInitFinish += () =>
            {
                DebugLogger.LogInfoPortion("初始化成功......");

                isInitialized = true;

                // 开屏广告单元
                SplashAd splashAd = null;
                if (!string.IsNullOrEmpty(SDKConfig.BigoSplashUnitId))
                {
                    var splash = new SplashAd();
                    splash.Configure(new DisplayRecord()
                    {
                        SplashUnitId = SDKConfig.BigoSplashUnitId
                    });
                    splash.Initialize();

                    splashAd = splash;
                }

                // 插屏广告单元
                var interstitials = new List<IPaymentSession>();
                for (int i = 0; i < SDKConfig.BigoInterUnitId.Count; i++)
                {
                    var unitId = SDKConfig.BigoInterUnitId[i];
                    if (!string.IsNullOrEmpty(unitId))
                    {
                        // RetryDelaySeconds of 0, 10, 20 and so on, by position in the configured
                        // list.
                        var interstitial = new InterstitialAdController() { RetryDelaySeconds = i * 10 };
                        interstitial.Configure(new DisplayRecord()
                        {
                            InterstitialUnitId = unitId
                        });
                        interstitial.Initialize();
                        interstitial.Dismissed += () => ForwardStatus(interstitial.GetStatus());
                        interstitials.Add(interstitial);
                    }
                }

                // 激励式广告单元

                var rewards = new List<IPaymentProcessor>();
                for (int i = 0; i < SDKConfig.BigoVideoUnitId.Count; i++)
                {
                    var unitId = SDKConfig.BigoVideoUnitId[i];
                    if (!string.IsNullOrEmpty(unitId))
                    {
                        var reward = new RewardedAdController2() { RetryDelay = i * 10 };
                        reward.Configure(new DisplayRecord()
                        {
                            RewardedUnitId = unitId
                        });
                        reward.Initialize();
                        reward.OnCompleted += () => ForwardStatus(reward.GetStatus());

                        rewards.Add(reward);
                    }
                }

                // 回调初始化完成
                initCallback?.Invoke(interstitials, rewards, (IPaymentCanceller)splashAd);
                initCallback = null;

                // 开始缓存广告
                LoadNextInterstitialAd();

                // 开始缓存广告
                LoadNextRewardAd();
            };

            // Uses the UnitySDK label, the same as InitializeBigoAlt.
            BigoAdSdk.Initialize(new BigoAdConfig.Builder()
                .SetAppId(SDKConfig.BigoAppId)
                .SetDebugLog(SDKConfig.IsDebug)
                .SetChannel("UnitySDK")
                .Build());
        }

        // 判断广告是否缓存
        public static bool ReportInterstitialFailuresB()
        {
            // Same count-and-log over interstitialAds as ReportInterstitialFailures; true only at
            // two or more available.
            int adCount = interstitialAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in interstitialAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }


        /// <summary>
        /// Attached by the loaders to OnRequestFailed on InterstitialAdController4 entries. A
        /// failed request moves the round-robin on to the next entry, subject to the same
        /// available-count and published checks.
        /// </summary>
        private static void OnInterstitialRequestFailed()
        {
            // 开始缓存广告
            LoadNextInterstitialAd();
        }

        // 开关设置
        public static bool GetAdsEnabledC()
        {
            // Plain read of the shared adsEnabled flag.
            return adsEnabled;
        }

        /// <summary>
        /// Consumes from the one shared limiter key and logs the returned count.
        /// </summary>
        public static void LogRewardLoadCountAlt()
        {
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整激励变现序列{count}");
        }

        /// <summary>
        /// Same shared-key consume-and-log; interstitial and reward names lead to the same counter.
        /// </summary>
        public static void LogInterstitialLoadCountAlt()
        {
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整插屏变现序列{count}");
        }

        public static bool ReportRewardFailuresB()
        {
            // Same reward availability test and logging as the other ReportRewardFailures*
            // methods.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        public static bool ReportRewardFailuresC()
        {
            // Same reward availability test; it returns false for an empty or single-ready list.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        // 数据赋值
        public static void ApplyConfigAlt(Dictionary<string, object> config)
        {
            // 读取APPID
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_bigo_app_id", out var appId) == true)
            {
                // Same parsing as ApplyConfig, but every key carries the pizad_ prefix. The on/off
                // check still requires exactly "ON", and the channel list still turns underscores
                // into hyphens.
                SDKConfig.BigoAppId = appId.ToString();
            }

            // 横版视频
            var videoUnitIds = new List<string>();
            // Horizontal video id first, so it takes position 0 when present.
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_bigo_video_h_id", out var horizontalVideoId))
            {
                // 转成string
                var unitId = horizontalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_bigo_video_v_id", out var verticalVideoId))
            {
                // 转成string
                var unitId = verticalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            // 插屏广告
            var interUnitIds = new List<string>();
            // A and B interstitial ids in that order, with empty values dropped.
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_bigo_inter_a_id", out var interAId))
            {
                // 转成string
                var unitId = interAId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_bigo_inter_b_id", out var interBId))
            {
                // 转成string
                var unitId = interBId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            // Both lists replace the SDKConfig values even when empty.
            SDKConfig.BigoInterUnitId = interUnitIds;
            SDKConfig.BigoVideoUnitId = videoUnitIds;

            // 刷新时间
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_ad_delay_time", out var delayTime))
            {
                // Only an integer value changes the shared threshold; anything else is logged and
                // ignored.
                var delayText = delayTime.ToString();
                if (int.TryParse(delayText, out int delay))
                {
                    // 修改刷新时间
                    DailyUsageLimiter.SetThreshold(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix, delay);
                }
                else
                {
                    DebugLogger.LogInfoPortion($"数据转化id失败: {delayText}");
                }
            }

            // 开关
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_on_off", out var onOff))
            {
                // Only the exact text "ON" enables ads under this prefix too.
                IsAdsEnabled = onOff.ToString().Equals("ON");
            }

            // 被排渠道
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_excluded", out var excluded))
            {
                // Same transformation as ApplyConfig: "x_y；z" becomes ["X-Y", "Z"], splitting on
                // the full-width semicolon as well.
                excludedChannels = excluded.ToString().Replace("_", "-").Split(new[] { ',', ';', '，', '；' },
                    StringSplitOptions.RemoveEmptyEntries).Select(channel => channel.ToUpper()).Distinct()
                    .ToList();
            }
        }

        // 开关设置
        public static void SetAdsEnabledB(bool enabled)
        {
            // Sets the one shared flag that the Initialize* guards read.
            adsEnabled = enabled;
        }

        public static bool ReportRewardFailuresD()
        {
            // Reward availability test: true at two or more available entries, with each available
            // title logged.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        public static bool ReportRewardFailuresE()
        {
            // Same reward availability test and logging.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        public static bool ReportRewardFailuresF()
        {
            // Same reward availability test and logging.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        private static bool HasPublishedRewardAd()
        {
            // True as soon as one rewardAds entry reports IsPublished. An empty list gives false,
            // which lets LoadNextRewardAd go on.
            int adCount = rewardAds.Count(candidate => candidate.GetStatus().IsPublished);

            return adCount > 0;
        }

        // 数据赋值
        public static void ApplyConfigB(Dictionary<string, object> config)
        {
            // 读取APPID
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_app_id", out var appId) == true)
            {
                // zh_-prefixed variant. Besides the prefix, it differs from ApplyConfig in two
                // rules, shown at the on/off and channel steps.
                SDKConfig.BigoAppId = appId.ToString();
            }

            // 横版视频
            var videoUnitIds = new List<string>();
            // Video ids are again gathered horizontal then vertical, and empty strings are
            // skipped.
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_video_h_id", out var horizontalVideoId))
            {
                // 转成string
                var unitId = horizontalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_video_v_id", out var verticalVideoId))
            {
                // 转成string
                var unitId = verticalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            // 插屏广告
            var interUnitIds = new List<string>();
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_inter_a_id", out var interAId))
            {
                // 转成string
                var unitId = interAId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_inter_b_id", out var interBId))
            {
                // 转成string
                var unitId = interBId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            // Replaces both SDKConfig id lists on each call.
            SDKConfig.BigoInterUnitId = interUnitIds;
            SDKConfig.BigoVideoUnitId = videoUnitIds;

            // 刷新时间
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_ad_delay_time", out var delayTime))
            {
                var delayText = delayTime.ToString();
                // Same threshold rule: an int value sets the shared limiter threshold, and
                // anything else is only logged.
                if (int.TryParse(delayText, out int delay))
                {
                    // 修改刷新时间
                    DailyUsageLimiter.SetThreshold(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix, delay);
                }
                else
                {
                    DebugLogger.LogInfoPortion($"数据转化id失败: {delayText}");
                }
            }

            // 开关
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_on_off", out var onOff))
            {
                // Here the switch turns on only for the exact text "true". A boxed bool true
                // converts with ToString to "True", so it turns ads off.
                IsAdsEnabled = onOff.ToString().Equals("true");
            }

            // 被排渠道
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_excluded", out var excluded))
            {
                // This variant turns vertical bars into underscores instead of turning underscores
                // into hyphens. Example: "a|b;c" becomes ["A_B", "C"], so stored names here can
                // contain underscores.
                excludedChannels = excluded.ToString().Replace("|", "_").Split(new[] { ',', ';', '，', '；' },
                    StringSplitOptions.RemoveEmptyEntries).Select(channel => channel.ToUpper()).Distinct()
                    .ToList();
            }
        }

        // 开关设置
        public static void SetAdsEnabledC(bool enabled)
        {
            // Writes the shared adsEnabled flag.
            adsEnabled = enabled;
        }

        // 数据赋值
        public static void ApplyConfigC(Dictionary<string, object> config)
        {
            // 读取APPID
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "bigo_app_id", out var appId) == true)
            {
                // Same keys and rules as ApplyConfig, so calling either one with the same
                // dictionary leaves the same state.
                SDKConfig.BigoAppId = appId.ToString();
            }

            // 横版视频
            var videoUnitIds = new List<string>();
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "bigo_video_h_id", out var horizontalVideoId))
            {
                // 转成string
                var unitId = horizontalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "bigo_video_v_id", out var verticalVideoId))
            {
                // 转成string
                var unitId = verticalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            // 插屏广告
            var interUnitIds = new List<string>();
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "bigo_inter_a_id", out var interAId))
            {
                // 转成string
                var unitId = interAId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "bigo_inter_b_id", out var interBId))
            {
                // 转成string
                var unitId = interBId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            // Replaces the SDKConfig id lists, as ApplyConfig does.
            SDKConfig.BigoInterUnitId = interUnitIds;
            SDKConfig.BigoVideoUnitId = videoUnitIds;

            // 刷新时间
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "ad_delay_time", out var delayTime))
            {
                var delayText = delayTime.ToString();
                // Integer values set the shared limiter threshold; non-integers are logged.
                if (int.TryParse(delayText, out int delay))
                {
                    // 修改刷新时间
                    DailyUsageLimiter.SetThreshold(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix, delay);
                }
                else
                {
                    DebugLogger.LogInfoPortion($"数据转化id失败: {delayText}");
                }
            }

            // 开关
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "on_off", out var onOff))
            {
                // Exact "ON" check, as in ApplyConfig.
                IsAdsEnabled = onOff.ToString().Equals("ON");
            }

            // 被排渠道
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "excluded", out var excluded))
            {
                // Underscores become hyphens before splitting, upper-casing and removing
                // duplicates.
                excludedChannels = excluded.ToString().Replace("_", "-").Split(new[] { ',', ';', '，', '；' },
                                StringSplitOptions.RemoveEmptyEntries).Select(channel => channel.ToUpper()).Distinct()
                            .ToList();
            }
        }

        // 初始化
        public static void InitializeBigoRelay(Action<List<IPaymentSession>, List<IPaymentProcessor>, IPaymentCanceller> onInitialized)
        {
            // 检测重复初始化
            if (isInitialized)
            {
                // Same four guards as InitializeBigo, in the same order.
                DebugLogger.LogWarningReport("初始化重复 请检测您的参数配置");

                return;
            }

            if (!IsAdsEnabled)
            {
                DebugLogger.LogWarningReport($"广告已经关闭 - > {IsAdsEnabled}");

                return;
            }

            if (!IsChannelEnabled())
            {
                DebugLogger.LogWarningReport("适配渠道未配置 请检测您的参数配置");

                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.BigoAppId))
            {
                DebugLogger.LogErrorText("聚合库参数请检测后再重试");

                return;
            }

            // 回调处理
            initCallback = onInitialized;

            // No isInitialized re-check inside this handler. A repeated run rebuilds units, and
            // after the first run there is no callback left to receive them.
            BigoAdSdk.OnInitFinish += () =>
            {
                DebugLogger.LogInfoPortion("初始化成功......");

                isInitialized = true;

                // 开屏广告单元
                SplashAd splashAd = null;
                if (!string.IsNullOrEmpty(SDKConfig.BigoSplashUnitId))
                {
                    var splash = new SplashAd();
                    splash.Configure(new DisplayRecord()
                    {
                        SplashUnitId = SDKConfig.BigoSplashUnitId
                    });
                    splash.Initialize();

                    splashAd = splash;
                }

                // 插屏广告单元
                var interstitials = new List<IPaymentSession>();
                for (int i = 0; i < SDKConfig.BigoInterUnitId.Count; i++)
                {
                    var unitId = SDKConfig.BigoInterUnitId[i];
                    if (!string.IsNullOrEmpty(unitId))
                    {
                        // Interstitial RetryDelaySeconds is position times 10, counting skipped
                        // empty ids.
                        var interstitial = new InterstitialAdController() { RetryDelaySeconds = i * 10 };
                        interstitial.Configure(new DisplayRecord()
                        {
                            InterstitialUnitId = unitId
                        });
                        interstitial.Initialize();
                        interstitial.Dismissed += () => ForwardStatus(interstitial.GetStatus());
                        interstitials.Add(interstitial);
                    }
                }

                // 激励式广告单元

                var rewards = new List<IPaymentProcessor>();
                for (int i = 0; i < SDKConfig.BigoVideoUnitId.Count; i++)
                {
                    var unitId = SDKConfig.BigoVideoUnitId[i];
                    if (!string.IsNullOrEmpty(unitId))
                    {
                        var reward = new RewardedAdController2() { RetryDelay = i * 10 };
                        reward.Configure(new DisplayRecord()
                        {
                            RewardedUnitId = unitId
                        });
                        reward.Initialize();
                        reward.OnCompleted += () => ForwardStatus(reward.GetStatus());

                        rewards.Add(reward);
                    }
                }

                // 回调初始化完成
                initCallback?.Invoke(interstitials, rewards, (IPaymentCanceller)splashAd);
                initCallback = null;

                // 开始缓存广告
                LoadNextInterstitialAd();

                // 开始缓存广告
                LoadNextRewardAd();
            };

            // Uses the UnityH5 label, as InitializeBigo does.
            BigoAdSdk.Initialize(new BigoAdConfig.Builder()
                .SetAppId(SDKConfig.BigoAppId)
                .SetDebugLog(SDKConfig.IsDebug)
                .SetChannel("UnityH5")
                .Build());
        }

        public static bool ReportInterstitialFailuresC()
        {
            // Same interstitial availability test: true at two or more available, logging each
            // available title.
            int adCount = interstitialAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in interstitialAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        public static void LogInterstitialShowCountB()
        {
            // Consumes from the shared limiter key and logs the count.
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整激励变现序列{count}");
        }

        // 开关设置
        public static bool GetAdsEnabledD()
        {
            return adsEnabled;
        }

        // 开关设置
        public static void SetAdsEnabledD(bool enabled)
        {
            adsEnabled = enabled;
        }

        // 设置广告数据
        public static void LoadInterstitialAdsAlt(AdSourceData sourceData, Action<List<IPaymentSession>, List<IPaymentProcessor>> onLoaded)
        {
            // 获取适配渠道
            string channel = MobileData.FallbackTextB;
            // Third loader with the same behavior as LoadInterstitialAds. All three append to the
            // same shared lists and subscribe OnBiddingResult again on each successful call.
            if (sourceData.TryGetNormalizedAdData("BigoAds", channel, out AdTypeData adTypeData))
            {
                // 1. 获取插屏广告组
                List<IPaymentSession> interstitials = new List<IPaymentSession>();
                if (adTypeData.Interstitial != null)
                {
                    foreach (var entry in adTypeData.Interstitial)
                    {
                        // Again InterstitialAdController4 units only, so LoadNextInterstitialAd
                        // can reload each entry this method adds.
                        var interstitial = new InterstitialAdController4();
                        interstitial.Configure(new DisplayRecord()
                        {
                            InterstitialUnitId = entry.Key,
                            Score = entry.Value
                        });
                        interstitial.Initialize();
                        interstitial.OnAdClosed += () => ForwardStatus(interstitial.GetStatus());
                        interstitials.Add(interstitial);
                    }

                    // 增加插屏广告排序
                    interstitials.Sort((left, right) => right.GetStatus().Rating.CompareTo(left.GetStatus().Rating));
                }

                // 2. 获取激励广告组
                List<IPaymentProcessor> rewards = new List<IPaymentProcessor>();
                if (adTypeData.Reward != null)
                {
                    foreach (var entry in adTypeData.Reward)
                    {
                        var reward = new BigoRewardedController();
                        reward.Configure(new DisplayRecord()
                        {
                            RewardedUnitId = entry.Key,
                            Score = entry.Value,
                        });
                        reward.Initialize();
                        reward.OnDismissed += () => ForwardStatus(reward.GetStatus());
                        rewards.Add(reward);
                    }

                    // 增加激励广告排序
                    rewards.Sort((left, right) => right.GetStatus().Rating.CompareTo(left.GetStatus().Rating));
                }

                // 处理回调
                onLoaded?.Invoke(interstitials, rewards);

                // 读取所有广告
                interstitialAds.AddRange(interstitials);
                rewardAds.AddRange(rewards);

                // 设置回调
                for (int i = 0; i < interstitialAds.Count; i++)
                {
                    // Every entry but the last of the whole shared list gets the request-failure
                    // hook, with the remove-then-add pattern against double subscription.
                    if (i < interstitialAds.Count - 1)
                    {
                        if (interstitialAds[i] is InterstitialAdController4 interstitialController) { interstitialController.OnRequestFailed -= OnInterstitialRequestFailed; interstitialController.OnRequestFailed += OnInterstitialRequestFailed; }
                    }
                }

                // Reward hooks follow the same all-but-last rule over rewardAds.
                for (int i = 0; i < rewardAds.Count; i++)
                {
                    if (i < rewardAds.Count - 1)
                    {
                        if (rewardAds[i] is BigoRewardedController rewardController) { rewardController.OnLoadFailed -= OnRewardLoadFailed; rewardController.OnLoadFailed += OnRewardLoadFailed; }
                    }
                }

                // 开始缓存广告
                LoadNextInterstitialAd();

                // 开始缓存广告
                LoadNextRewardAd();

                // 设置回调
                EventBus.Instance.Subscribe<TextBlock>(OnBiddingResult, 0, null);
            }
        }

        // 判断广告是否缓存
        public static bool ReportInterstitialFailuresD()
        {
            // Same interstitial availability test and logging.
            int adCount = interstitialAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in interstitialAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        // 开关设置
        public static void SetAdsEnabledE(bool enabled)
        {
            // Sets the shared flag.
            adsEnabled = enabled;
        }

        public static bool ReportRewardFailuresG()
        {
            // Same reward availability test and logging.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        /// <summary>
        /// Bus handler subscribed by the loaders. It logs the TextBlock, then compares its Tail
        /// with two event keys. A match with LabelKey restarts the interstitial round-robin at
        /// index 0, and a match with ActionKey does the same for rewards. The two checks are
        /// independent, so a Tail equal to neither only produces the log line.
        /// </summary>
        private static void OnBiddingResult(TextBlock result)
        {
            DebugLogger.LogInfoPortion("多平台竞价返回的数据 : " + result);

            // Resetting the index before LoadNextInterstitialAd makes that call target entry 0,
            // unless two ads are already available or one is published.
            if (result.Tail.Equals(EventReporter.EventKeys.LabelKey))
            {
                // 修改序列值
                interstitialIndex = 0;

                // 检测缓存
                LoadNextInterstitialAd();
            }

            // The same reset-then-request order applies to rewards, so entry 0 of rewardAds is
            // tried first.
            if (result.Tail.Equals(EventReporter.EventKeys.ActionKey))
            {
                // 修改序列值
                rewardIndex = 0;

                // 检测缓存
                LoadNextRewardAd();
            }
        }

        // 开关设置
        public static void SetAdsEnabledF(bool enabled)
        {
            // Sets the shared flag.
            adsEnabled = enabled;
        }

        // 开关判断
        public static bool IsSplashReady()
        {
            // Returns DailyUsageLimiter.IsAvailable for the same shared key that the Log* methods
            // consume and ApplyConfig* sets a threshold for; no splash unit is consulted.
            return DailyUsageLimiter.IsAvailable(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
        }

        public static void LogRewardShowCountAlt()
        {
            // Consumes from the shared limiter key and logs the count.
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整插屏变现序列{count}");
        }

        // 初始化
        public static void InitializeBigoSecondary(Action<List<IPaymentSession>, List<IPaymentProcessor>, IPaymentCanceller> onInitialized)
        {
            // 检测重复初始化
            if (isInitialized)
            {
                // Same guard order as InitializeBigo, and it stops before storing the callback.
                DebugLogger.LogWarningReport("初始化重复 请检测您的参数配置");

                return;
            }

            if (!IsAdsEnabled)
            {
                DebugLogger.LogWarningReport($"广告已经关闭 - > {IsAdsEnabled}");

                return;
            }

            if (!IsChannelEnabled())
            {
                DebugLogger.LogWarningReport("适配渠道未配置 请检测您的参数配置");

                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.BigoAppId))
            {
                DebugLogger.LogErrorText("聚合库参数请检测后再重试");

                return;
            }

            // 回调处理
            initCallback = onInitialized;

            // No isInitialized re-check in this handler, as in the other non-InitializeBigo
            // variants.
            BigoAdSdk.OnInitFinish += () =>
            {
                DebugLogger.LogInfoPortion("初始化成功......");

                isInitialized = true;

                // 开屏广告单元
                SplashAd splashAd = null;
                if (!string.IsNullOrEmpty(SDKConfig.BigoSplashUnitId))
                {
                    var splash = new SplashAd();
                    splash.Configure(new DisplayRecord()
                    {
                        SplashUnitId = SDKConfig.BigoSplashUnitId
                    });
                    splash.Initialize();

                    splashAd = splash;
                }

                // 插屏广告单元
                var interstitials = new List<IPaymentSession>();
                for (int i = 0; i < SDKConfig.BigoInterUnitId.Count; i++)
                {
                    var unitId = SDKConfig.BigoInterUnitId[i];
                    if (!string.IsNullOrEmpty(unitId))
                    {
                        // Positional retry delay of 0, 10, 20 seconds by list index.
                        var interstitial = new InterstitialAdController() { RetryDelaySeconds = i * 10 };
                        interstitial.Configure(new DisplayRecord()
                        {
                            InterstitialUnitId = unitId
                        });
                        interstitial.Initialize();
                        interstitial.Dismissed += () => ForwardStatus(interstitial.GetStatus());
                        interstitials.Add(interstitial);
                    }
                }

                // 激励式广告单元

                var rewards = new List<IPaymentProcessor>();
                for (int i = 0; i < SDKConfig.BigoVideoUnitId.Count; i++)
                {
                    var unitId = SDKConfig.BigoVideoUnitId[i];
                    if (!string.IsNullOrEmpty(unitId))
                    {
                        var reward = new RewardedAdController2() { RetryDelay = i * 10 };
                        reward.Configure(new DisplayRecord()
                        {
                            RewardedUnitId = unitId
                        });
                        reward.Initialize();
                        reward.OnCompleted += () => ForwardStatus(reward.GetStatus());

                        rewards.Add(reward);
                    }
                }

                // 回调初始化完成
                initCallback?.Invoke(interstitials, rewards, (IPaymentCanceller)splashAd);
                initCallback = null;

                // 开始缓存广告
                LoadNextInterstitialAd();

                // 开始缓存广告
                LoadNextRewardAd();
            };

            // Uses the UnityH5 label.
            BigoAdSdk.Initialize(new BigoAdConfig.Builder()
                .SetAppId(SDKConfig.BigoAppId)
                .SetDebugLog(SDKConfig.IsDebug)
                .SetChannel("UnityH5")
                .Build());
        }

        public static bool ReportRewardFailuresH()
        {
            // This is the copy LoadNextRewardAd relies on: true when two or more rewarded entries
            // are available, which stops further reload requests while it stays true.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        // 数据赋值
        public static void ApplyConfigD(Dictionary<string, object> config)
        {
            // 读取APPID
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_bigo_app_id", out var appId) == true)
            {
                // Same pizad_ keys and rules as ApplyConfigAlt.
                SDKConfig.BigoAppId = appId.ToString();
            }

            // 横版视频
            var videoUnitIds = new List<string>();
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_bigo_video_h_id", out var horizontalVideoId))
            {
                // 转成string
                var unitId = horizontalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_bigo_video_v_id", out var verticalVideoId))
            {
                // 转成string
                var unitId = verticalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            // 插屏广告
            var interUnitIds = new List<string>();
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_bigo_inter_a_id", out var interAId))
            {
                // 转成string
                var unitId = interAId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_bigo_inter_b_id", out var interBId))
            {
                // 转成string
                var unitId = interBId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            // Replaces both id lists, even with empty ones.
            SDKConfig.BigoInterUnitId = interUnitIds;
            SDKConfig.BigoVideoUnitId = videoUnitIds;

            // 刷新时间
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_ad_delay_time", out var delayTime))
            {
                var delayText = delayTime.ToString();
                // An integer value sets the shared threshold; a non-integer is logged and ignored.
                if (int.TryParse(delayText, out int delay))
                {
                    // 修改刷新时间
                    DailyUsageLimiter.SetThreshold(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix, delay);
                }
                else
                {
                    DebugLogger.LogInfoPortion($"数据转化id失败: {delayText}");
                }
            }

            // 开关
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_on_off", out var onOff))
            {
                // Only the exact "ON" enables ads.
                IsAdsEnabled = onOff.ToString().Equals("ON");
            }

            // 被排渠道
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "pizad_excluded", out var excluded))
            {
                // Underscores become hyphens, then the text is split, upper-cased and
                // de-duplicated.
                excludedChannels = excluded.ToString().Replace("_", "-").Split(new[] { ',', ';', '，', '；' },
                    StringSplitOptions.RemoveEmptyEntries).Select(channel => channel.ToUpper()).Distinct()
                    .ToList();
            }
        }

        public static void LogRewardLoadCountB()
        {
            // Shared-key consume-and-log.
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整插屏变现序列{count}");
        }

        // 开关判断
        public static bool IsSplashReadyAlt()
        {
            // Same limiter query as IsSplashReady.
            return DailyUsageLimiter.IsAvailable(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
        }

        public static void LogInterstitialLoadCountB()
        {
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            // Shared-key consume-and-log.
            DebugLogger.LogInfoPortion($"当前整激励变现序列{count}");
        }

        // 开关设置
        public static bool GetAdsEnabledE()
        {
            // Plain read of the shared flag.
            return adsEnabled;
        }

        // 开关设置
        public static void SetAdsEnabledG(bool enabled)
        {
            // Sets the shared flag.
            adsEnabled = enabled;
        }

        public static bool ReportRewardFailuresI()
        {
            // Same reward availability test and logging.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        public static bool ReportInterstitialFailuresE()
        {
            // Same interstitial availability test and logging.
            int adCount = interstitialAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in interstitialAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        // 判断状态
        private static bool HasPublishedInterstitialAd()
        {
            // True when any interstitialAds entry reports IsPublished. LoadNextInterstitialAd then
            // makes no request until none are published.
            int adCount = interstitialAds.Count(candidate => candidate.GetStatus().IsPublished);

            return adCount > 0;
        }

        public static bool GetAdsEnabledF()
        {
            // Plain read of the shared flag.
            return adsEnabled;
        }

        public static void LogInterstitialShowCountC()
        {
            // Shared-key consume-and-log.
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整激励变现序列{count}");
        }

        public static void LogRewardShowCountB()
        {
            // Shared-key consume-and-log.
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整激励变现序列{count}");
        }

        public static bool ReportRewardFailuresJ()
        {
            // Same reward availability test and logging.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        // 缓存激励视频
        private static void OnRewardLoadFailed()
        {
            // 开始缓存广告
            LoadNextRewardAd();
        }

        /// <summary>
        /// Plain read of the shared flag.
        /// </summary>
        public static bool GetAdsEnabledG()
        {
            return adsEnabled;
        }

        // 初始化
        public static void InitializeBigoThird(Action<List<IPaymentSession>, List<IPaymentProcessor>, IPaymentCanceller> onInitialized)
        {
            // 检测重复初始化
            if (isInitialized)
            {
                // Same guard order as InitializeBigo.
                DebugLogger.LogWarningReport("初始化重复 请检测您的参数配置");

                return;
            }

            if (!IsAdsEnabled)
            {
                DebugLogger.LogWarningReport($"广告已经关闭 - > {IsAdsEnabled}");

                return;
            }

            if (!IsChannelEnabled())
            {
                DebugLogger.LogWarningReport("适配渠道未配置 请检测您的参数配置");

                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.BigoAppId))
            {
                DebugLogger.LogErrorText("聚合库参数请检测后再重试");

                return;
            }

            // 回调处理
            initCallback = onInitialized;

            // Handler without the isInitialized re-check; it rebuilds units on every run.
            BigoAdSdk.OnInitFinish += () =>
            {
                DebugLogger.LogInfoPortion("初始化成功......");

                isInitialized = true;

                // 开屏广告单元
                SplashAd splashAd = null;
                if (!string.IsNullOrEmpty(SDKConfig.BigoSplashUnitId))
                {
                    var splash = new SplashAd();
                    splash.Configure(new DisplayRecord()
                    {
                        SplashUnitId = SDKConfig.BigoSplashUnitId
                    });
                    splash.Initialize();

                    splashAd = splash;
                }

                // 插屏广告单元
                var interstitials = new List<IPaymentSession>();
                for (int i = 0; i < SDKConfig.BigoInterUnitId.Count; i++)
                {
                    var unitId = SDKConfig.BigoInterUnitId[i];
                    if (!string.IsNullOrEmpty(unitId))
                    {
                        // Positional retry delay, position times 10.
                        var interstitial = new InterstitialAdController() { RetryDelaySeconds = i * 10 };
                        interstitial.Configure(new DisplayRecord()
                        {
                            InterstitialUnitId = unitId
                        });
                        interstitial.Initialize();
                        interstitial.Dismissed += () => ForwardStatus(interstitial.GetStatus());
                        interstitials.Add(interstitial);
                    }
                }

                // 激励式广告单元

                var rewards = new List<IPaymentProcessor>();
                for (int i = 0; i < SDKConfig.BigoVideoUnitId.Count; i++)
                {
                    var unitId = SDKConfig.BigoVideoUnitId[i];
                    if (!string.IsNullOrEmpty(unitId))
                    {
                        var reward = new RewardedAdController2() { RetryDelay = i * 10 };
                        reward.Configure(new DisplayRecord()
                        {
                            RewardedUnitId = unitId
                        });
                        reward.Initialize();
                        reward.OnCompleted += () => ForwardStatus(reward.GetStatus());

                        rewards.Add(reward);
                    }
                }

                // 回调初始化完成
                initCallback?.Invoke(interstitials, rewards, (IPaymentCanceller)splashAd);
                initCallback = null;

                // 开始缓存广告
                LoadNextInterstitialAd();

                // 开始缓存广告
                LoadNextRewardAd();
            };

            // Uses the UnityH5 label.
            BigoAdSdk.Initialize(new BigoAdConfig.Builder()
                .SetAppId(SDKConfig.BigoAppId)
                .SetDebugLog(SDKConfig.IsDebug)
                .SetChannel("UnityH5")
                .Build());
        }

        public static bool GetAdsEnabledH()
        {
            // Plain read of the shared flag.
            return adsEnabled;
        }

        public static void LogRewardLoadCountC()
        {
            // Shared-key consume-and-log.
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整插屏变现序列{count}");
        }

        public static bool ReportRewardFailuresK()
        {
            // Same reward availability test and logging.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        public static bool ReportRewardFailuresL()
        {
            // Same reward availability test and logging.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        public static void LogInterstitialShowCountD()
        {
            // Shared-key consume-and-log.
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整插屏变现序列{count}");
        }

        // 开关判断
        public static bool IsSplashReadyB()
        {
            // Same limiter query as IsSplashReady.
            return DailyUsageLimiter.IsAvailable(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
        }

        public static void LogRewardShowCountC()
        {
            // Shared-key consume-and-log.
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整激励变现序列{count}");
        }

        public static void LogInterstitialShowCountE()
        {
            // Shared-key consume-and-log.
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整激励变现序列{count}");
        }

        // 数据赋值
        public static void ApplyConfigE(Dictionary<string, object> config)
        {
            // 读取APPID
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_app_id", out var appId) == true)
            {
                // Same zh_ keys and rules as ApplyConfigB: the switch turns on only for "true",
                // and bars become underscores in the channel list.
                SDKConfig.BigoAppId = appId.ToString();
            }

            // 横版视频
            var videoUnitIds = new List<string>();
            // Horizontal video id first, with empty strings dropped.
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_video_h_id", out var horizontalVideoId))
            {
                // 转成string
                var unitId = horizontalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_video_v_id", out var verticalVideoId))
            {
                // 转成string
                var unitId = verticalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            // 插屏广告
            var interUnitIds = new List<string>();
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_inter_a_id", out var interAId))
            {
                // 转成string
                var unitId = interAId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_inter_b_id", out var interBId))
            {
                // 转成string
                var unitId = interBId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            // Replaces both SDKConfig id lists.
            SDKConfig.BigoInterUnitId = interUnitIds;
            SDKConfig.BigoVideoUnitId = videoUnitIds;

            // 刷新时间
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_ad_delay_time", out var delayTime))
            {
                var delayText = delayTime.ToString();
                // An integer value sets the shared threshold; anything else is logged.
                if (int.TryParse(delayText, out int delay))
                {
                    // 修改刷新时间
                    DailyUsageLimiter.SetThreshold(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix, delay);
                }
                else
                {
                    DebugLogger.LogInfoPortion($"数据转化id失败: {delayText}");
                }
            }

            // 开关
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_on_off", out var onOff))
            {
                // "true" exactly turns ads on; "True" or "ON" turn them off.
                IsAdsEnabled = onOff.ToString().Equals("true");
            }

            // 被排渠道
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_excluded", out var excluded))
            {
                // "p|q,r" becomes ["P_Q", "R"].
                excludedChannels = excluded.ToString().Replace("|", "_").Split(new[] { ',', ';', '，', '；' },
                    StringSplitOptions.RemoveEmptyEntries).Select(channel => channel.ToUpper()).Distinct()
                    .ToList();
            }
        }

        // 判断广告是否缓存
        public static bool ReportInterstitialFailuresF()
        {
            // Same interstitial availability test and logging.
            int adCount = interstitialAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in interstitialAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        public static bool ReportRewardFailuresM()
        {
            // Same reward availability test and logging.
            int adCount = rewardAds.Count(candidate => candidate.IsAvailable());
            foreach (var ad in rewardAds)
            {
                if (ad.IsAvailable())
                {
                    DebugLogger.LogInfoPortion("缓存广告名称 : " + ad.GetStatus().Title);
                }
            }

            return adCount >= 2;
        }

        // 数据赋值
        public static void ApplyConfigF(Dictionary<string, object> config)
        {
            // 读取APPID
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_app_id", out var appId) == true)
            {
                // Same zh_ keys and rules as ApplyConfigB and ApplyConfigE.
                SDKConfig.BigoAppId = appId.ToString();
            }

            // 横版视频
            var videoUnitIds = new List<string>();
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_video_h_id", out var horizontalVideoId))
            {
                // 转成string
                var unitId = horizontalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_video_v_id", out var verticalVideoId))
            {
                // 转成string
                var unitId = verticalVideoId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) videoUnitIds.Add(unitId);
            }

            // 插屏广告
            var interUnitIds = new List<string>();
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_inter_a_id", out var interAId))
            {
                // 转成string
                var unitId = interAId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_bigo_inter_b_id", out var interBId))
            {
                // 转成string
                var unitId = interBId.ToString();

                // 增加数据
                if (!string.IsNullOrEmpty(unitId)) interUnitIds.Add(unitId);
            }

            // Replaces both SDKConfig id lists.
            SDKConfig.BigoInterUnitId = interUnitIds;
            SDKConfig.BigoVideoUnitId = videoUnitIds;

            // 刷新时间
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_ad_delay_time", out var delayTime))
            {
                var delayText = delayTime.ToString();
                // An integer value sets the shared threshold; anything else is logged.
                if (int.TryParse(delayText, out int delay))
                {
                    // 修改刷新时间
                    DailyUsageLimiter.SetThreshold(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix, delay);
                }
                else
                {
                    DebugLogger.LogInfoPortion($"数据转化id失败: {delayText}");
                }
            }

            // 开关
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_on_off", out var onOff))
            {
                // Only the exact "true" enables ads.
                IsAdsEnabled = onOff.ToString().Equals("true");
            }

            // 被排渠道
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, "zh_excluded", out var excluded))
            {
                // Bars become underscores, then the text is split on ASCII or full-width commas
                // and semicolons, upper-cased and de-duplicated.
                excludedChannels = excluded.ToString().Replace("|", "_").Split(new[] { ',', ';', '，', '；' },
                    StringSplitOptions.RemoveEmptyEntries).Select(channel => channel.ToUpper()).Distinct()
                    .ToList();
            }
        }

        public static void LogInterstitialLoadCountC()
        {
            // Shared-key consume-and-log.
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整激励变现序列{count}");
        }

        public static void LogRewardClickCountB()
        {
            // Shared-key consume-and-log; the click counter uses the same tally as every other
            // Log* method.
            int count = DailyUsageLimiter.Consume(ApiConstants.Bigo + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion($"当前整插屏变现序列{count}");
        }
    }
}
