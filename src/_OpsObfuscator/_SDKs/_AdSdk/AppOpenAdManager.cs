/*
 * Loads and shows one Google Mobile Ads rewarded ad at a time and reports each step of its life to
 * EventReporter. Configure must run before Initialize, because LoadNewAd reads the unit id from
 * the stored server record. Initialize also builds the exposure record that every handler reads.
 * Load results arrive in AdLoadCompleteHandler, which either subscribes to the new ad's events or
 * schedules a retry with a growing delay. ProcessPayment shows a ready ad; the caller's finish
 * callback is called at most once per show, with true on reward and false on closing, failure or
 * no ad, and closing or failing starts the next load.
 */
using System;
using System.Collections;
using UnityEngine;
using GoogleMobileAds.Api;
using OPS.Obfuscator.Attribute;
using Strings;
using Math = System.Math;

namespace AdSdk
{
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Class: Because the type might be a type called through reflection.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Because the type might be a type called through reflection.")]
    public class 
        RewardedAdController4
        : IPaymentProcessor, IPaymentGateway
    {
        /// <summary>
        /// Label sent with the load, failure, click and revenue reports; it also names the exposure
        /// record built by CreateExposureData.
        /// </summary>
        private static readonly string AdType = StringTable.GetString61();

      // ad info cb
        public Action OnLoaded;
        /// <summary>
        /// Public hooks raised from the ad callbacks below; each is null-checked, so none has to be
        /// set.
        /// </summary>
        public Action OnLoadFailed;
        public Action OnClicked;
        public Action OnImpression;
        public Action OnShowError;
        public Action OnClosed;
        
        /// <summary>
        /// Set only by Configure; while it is null, LoadNewAd and most handlers throw when they
        /// read its unit ids.
        /// </summary>
        DisplayRecord _serverResult;
        /// <summary>
        /// One-shot finish callback for the current show; every path that calls it sets it back to
        /// null, so a later close cannot report a second result.
        /// </summary>
        private Action<bool> _a_viewend;
        private Action _a_viewclose = null;
        private RewardedAd rewardedAd;
        /// <summary>
        /// Consecutive load failures; reset to zero on success and used to pick the retry delay.
        /// </summary>
        private int _LoadFailNum;
        private TextRecord ExposureData;
        private string _adid;
        /// <summary>
        /// New id made for each load request and copied to ExposureData.Author; every report for
        /// that ad carries it.
        /// </summary>
        private string adUUID;
        /// <summary>
        /// Real time since startup, which is not affected by Time.timeScale; the load-duration
        /// report uses it.
        /// </summary>
        private float loadStartTime;

        /// <summary>
        /// load
        /// </summary>
        public void LoadNewAd()
        {
            // 首先销毁之前的广告
            if (rewardedAd != null)
            {
                // Drops the old ad before asking for a new one, so IsAvailable returns false until
                // the load finishes.
                rewardedAd.Destroy();
                rewardedAd = null;
            }
            AdRequest request = new AdRequest();   // 创建广告请求
            // Load works asynchronously; the result comes back later through
            // AdLoadCompleteHandler.
            RewardedAd.Load(_serverResult.RewardedUnitId, request, AdLoadCompleteHandler);
            
            ///广告日志
            adUUID = SessionUtility.GenerateGuidA();
            ExposureData.Author = adUUID;
            EventReporter.SendSeasonEvent(ExposureData.Notes, _adid, adUUID, ExposureData.Summary, ExposureData.Title, ExposureData.Category, ExposureData.Header, StringTable.GetString10());
            /// 封装client采集
            loadStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// init
        /// </summary>
        public void Initialize()
        {
            DebugLogger.LogInfoPortion(StringTable.GetString254());
            // Built before the first load because LoadNewAd writes ExposureData.Author; Configure
            // should already have run so that Title gets the unit id.
            ExposureData = CreateExposureData();
            LoadNewAd();
        }
        
        /// <summary>
        /// config
        /// </summary>
        /// <param name="config"></param>
        public void Configure(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString275() + config.Summarize());
            // Only stores the record; loading starts when Initialize or another LoadNewAd call
            // runs.
            _serverResult = config;
        }

        /// <summary>
        /// 请求广告成功的回调   RewardAd 请求广告成功的回调
        ///  请求广告失败的回调
        /// </summary>
        /// <param name="ad"></param>
        /// <param name="error"></param>
        private void AdLoadCompleteHandler(RewardedAd ad, LoadAdError error)
        {
            // Counts as a success only when there is no error and an ad came back; anything else
            // goes to the retry branch.
            if (error == null && ad != null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString321() + (ad.GetResponseInfo())?.ToString());
                // A different ad that can still be shown is destroyed before it is replaced; the
                // same instance is kept as it is.
                if (rewardedAd != null && rewardedAd != ad && rewardedAd.CanShowAd())
                {
                    rewardedAd.Destroy();
                }
                // Handlers are attached to each newly loaded ad object, so each ad gets its own
                // subscriptions.
                rewardedAd = ad;     // 记录 RewardAd 加载后的广告引用
                // Register to ad events to extend functionality.
                // Invoked when the ad is estimated to have earned money.
                rewardedAd.OnAdPaid += OnAdPaidEvent;
                // Invoked when the ad recorded an impression.
                rewardedAd.OnAdImpressionRecorded += RewardedAdImpressionRecorded;
                // Invoked when a click is recorded for the ad.
                rewardedAd.OnAdClicked += RewardedAdClicked;
                // Invoked when an ad opened full screen content. 
                rewardedAd.OnAdFullScreenContentOpened += RewardedAdFullScreenContentOpened;
                // Invoked when the ad failed to open full screen content.
                rewardedAd.OnAdFullScreenContentFailed += RewardedAdFullScreenContentFailed;
                // Invoked when the ad exited full screen content.
                rewardedAd.OnAdFullScreenContentClosed += OnRewardedAdCloseHandle;
                DebugLogger.LogInfoPortion(StringTable.GetAdLoadedString());
                OnLoaded?.Invoke();
                // Resetting here means the next failure starts the delay over at 2 seconds.
                _LoadFailNum = 0;

                ///广告日志
                EventReporter.SendDetailedEventB(ExposureData.Notes, _adid, adUUID, AdType, AdMobManager.FormatValueC(ExposureData.Amount), _serverResult.InterstitialUnitId, ExposureData.Summary, ExposureData.Category, StringTable.GetString10());
                // Sends the load start time and the current time, so the report covers how long
                // this load took.
                EventReporter.SendFloatEventH(ExposureData.Summary, loadStartTime, Time.realtimeSinceStartup, ExposureData.Notes);
                
            }
            else
            {
                OnLoadFailed?.Invoke();
                _LoadFailNum++;
                // Delay is 2 to the power of the failure count, capped at 6 failures: 2 s after
                // the first failure, 4 s after the second, and 64 s from the sixth onward.
                int maxNum = Mathf.Min(6, _LoadFailNum);
                double reloadTime = Math.Pow(2d, maxNum);
                IEnumeratorTool.RegisterCoroutine6(ReloadAfterDelay((float)reloadTime));
                DebugLogger.LogInfoPortion(string.Format(StringTable.GetString320(), error));
                
                ///广告日志 加载请求以及失败
                EventReporter.SendDeckEvent(ExposureData.Notes, _adid, adUUID, AdType, AdMobManager.FormatValueC(ExposureData.Amount), string.Format(StringTable.GetString84(), error), _serverResult.RewardedUnitId, ExposureData.Summary, ExposureData.Category, StringTable.GetString10());
            }
        }

        private IEnumerator ReloadAfterDelay(float delaySeconds)
        {
            // WaitForSeconds uses scaled time, so a timeScale of zero holds back the retry.
            yield return new WaitForSeconds(delaySeconds);
            LoadNewAd();
        }

        /// <summary>
        /// 广告是否准备好
        /// </summary>
        public bool IsAvailable()
        {
            // Null before the first load and between LoadNewAd destroying the old ad and the new
            // one arriving.
            if (rewardedAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString318());
                return false;
            }
            // CanShowAd turns false once the ad has been shown, so a shown ad counts as
            // unavailable.
            return rewardedAd.CanShowAd();
        }

        /// <summary>
        /// show
        /// </summary>
        /// <param name="placement"></param>
        /// <param name="onFinished"></param>
        /// <param name="onClosed"></param>
        public void ProcessPayment(string placement, Action<bool> onFinished, Action onClosed)
        {
            // Overwrites the callbacks from any earlier show; a callback that was still waiting is
            // dropped without being called.
            this._adid = placement;
            this._a_viewend = onFinished;
            this._a_viewclose = onClosed;
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.GetString306());
                // The reward comes through OnUserEarnReward; closing is handled separately by
                // OnRewardedAdCloseHandle.
                rewardedAd.Show(OnUserEarnReward);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.GetString307());
                // Starts a new load and reports false at once; onClosed is kept and is only called
                // on a later close.
                LoadNewAd();
                _a_viewend?.Invoke(false);
                _a_viewend = null;
                EventReporter.SendSettingsEvent(ExposureData.Notes, _adid, adUUID, StringTable.GetString46());
            }
        }

        public void Connect()
        {
            // Shows the ad with no callbacks, so the result is seen only through the public
            // events.
            ProcessPayment(StringTable.GetString10(), null, null);
        }

        public void RequestAuthorization(Action<bool> callback)
        {
            // Same as ProcessPayment, with only a finish callback.
            ProcessPayment(StringTable.GetString10(), callback, null);
        }

        /// <summary>
        /// Gives a fresh record if Initialize has not run, but does not store it.
        /// </summary>
        public TextRecord GetStatus()
        {
            if (ExposureData != null)
            {
                return ExposureData;
            }
            return CreateExposureData();
        }

        /// <summary>
        /// Returns 0 unless AdMobManager reports a cached rewarded ad and this ad is ready.
        /// Otherwise the amount is TimeoutSeconds until OnAdPaidEvent replaces it with the scaled
        /// paid value.
        /// </summary>
        public double GetAmount()
        {
            if (!AdMobManager.HasCachedRewarded())
            {
                DebugLogger.LogWarningReport(GetReference() + StringTable.GetString163());
                return 0d;
            }
            if (ExposureData != null && IsAvailable())
            {
                return ExposureData.Amount;
            }
            return 0d;
        }

        public string GetReference()
        {
            return StringTable.GetString260();
        }

        /// <summary>
        /// Only logs; the measurement is ignored, as it is in UnregisterListener.
        /// </summary>
        public void RegisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString317());
        }

        public void UnregisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString272());
        }

        private TextRecord CreateExposureData()
        {
            // Title stays null if Configure has not run yet.
            return new TextRecord(AdType)
            {
                Title = _serverResult?.RewardedUnitId,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.ActionKey.ToString(),
                Amount = AdMobManager.TimeoutSeconds,
                Category = EventReporter.AppKeys.RegionKey
            };
        }
        
        /// <summary>
        /// 广告播放结束回调
        /// </summary>
        /// <param name="reward"></param>
        private void OnUserEarnReward(Reward reward)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetString286(), reward.Type, reward.Amount));
            // Clearing the callback after true stops the close handler from sending false
            // afterwards.
            _a_viewend?.Invoke(true);
            _a_viewend = null;
        }

        /// <summary>
        ///  广告关闭捕获
        /// </summary>
        private void OnRewardedAdCloseHandle()
        {
            // Order on close: public OnClosed, the caller's onClosed, then false if no reward was
            // reported, and finally a new load.
            DebugLogger.LogInfoPortion(StringTable.GetString263());
            OnClosed?.Invoke();
            _a_viewclose?.Invoke(); //_a_viewclose 回调
            _a_viewclose = null;

            _a_viewend?.Invoke(false);
            _a_viewend = null;
            // Clears the id between ads until LoadNewAd makes a new one.
            adUUID = StringTable.GetString10();
            ExposureData.Author = adUUID;

            LoadNewAd(); // 重新加载广告
        }
        
        
        
        // ====================================AD 内部的一些触发事件
        
        // 播放成功
        private void RewardedAdFullScreenContentOpened()
        {
            // Only logs; nothing else depends on the open event.
            DebugLogger.LogInfoPortion(StringTable.GetString270());
        }

        

        /// <summary>
        /// 广告展示失败
        /// </summary>
        /// <param name="error"></param>
        private void RewardedAdFullScreenContentFailed(AdError error)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString277());
            // On a failed show the caller gets false and a new load starts; onClosed is not called
            // here.
            OnShowError?.Invoke();
            _a_viewend?.Invoke(false);
            _a_viewend = null;
                EventReporter.SendDetailedEventC(ExposureData.Notes, _adid, adUUID, string.Format(StringTable.GetString84(), error), AdType, _serverResult.InterstitialUnitId, AdMobManager.FormatValueC(ExposureData.Amount), ExposureData.Summary, ExposureData.Category, StringTable.GetString10());
                // 重新加载广告
                LoadNewAd();

        }

        private void RewardedAdImpressionRecorded()
        {
            DebugLogger.LogInfoPortion(StringTable.GetString269());
            OnImpression?.Invoke();
            // Counts the impression with AdMobManager after the public hook has run.
            AdMobManager.LogStoredCountB();
        }

        private void RewardedAdClicked()
        {
            DebugLogger.LogInfoPortion(StringTable.GetString259());
            OnClicked?.Invoke();
            // Click report tagged with the placement and the id of the current load.
            EventReporter.SendVideoEventB(ExposureData.Notes, _adid, adUUID, AdType, _serverResult.InterstitialUnitId, AdMobManager.FormatValueC(ExposureData.Amount), ExposureData.Summary);
        }

        private void OnAdPaidEvent(AdValue adValue)   // 打印了广告的一些信息
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetString297(), adValue.Precision, adValue.CurrencyCode, adValue.Value));
            // Replaces the stored amount, so later reports and GetAmount use the scaled paid
            // value.
            ExposureData.Amount = AdMobManager.ScaleByMillion(adValue.Value);
            EventReporter.SendMissionEventB(
                ExposureData.Notes, _adid, adUUID, AdType, _serverResult.InterstitialUnitId, AdMobManager.FormatValueC(ExposureData.Amount),
                ExposureData.Summary, ExposureData.Category, StringTable.GetString10());
            // The revenue tracker gets the raw double, while the event report above gets the
            // formatted text.
            AnalyticsReporter.TrackRevenue(
                ExposureData.Notes, _adid, adUUID, AdType, _serverResult.InterstitialUnitId, ExposureData.Amount,
                ExposureData.Summary, ExposureData.Category, StringTable.GetString10());
        }
    }
}
