/*
 * Decides whether to start the MAX ad SDK (MaxSdk), starts it, and builds four ad controllers once
 * the SDK reports back, all through static state. The ApplyRemoteConfig variants read optional
 * keys from a remote-config dictionary. They update SDKConfig unit IDs, a daily usage threshold,
 * the ads-enabled flag and the allowed-country list. Each init entry point checks, in order, that
 * init has not completed, that ads are enabled and that IsCountryAllowed passes; it then stores
 * the caller's callback, subscribes OnSdkInitialized and starts the SDK. OnSdkInitialized marks
 * the class initialized, runs CreateAdUnits to hand the controllers to that callback, and reports
 * the elapsed init time. Remote config must be applied before an init call for its flag and
 * country list to count at those checks.
 */
using System;

using UnityEngine;

using System.Collections.Generic;
using System.Linq;

namespace AdSdk
{
    /// <summary>
    /// Every member is static, so the flags, country list, start time and pending callback are
    /// shared by the whole process. Nothing in this class sets isInitialized back to false.
    /// </summary>
    public class AdsInitializer {
        /// <summary>
        /// Stored by the init entry points and invoked once by CreateAdUnits, which then clears it.
        /// A second init call made before the SDK reports back replaces it, so only the last
        /// caller's callback receives the controllers.
        /// </summary>
        private static Action<AppOpenAdManager, MaxBannerAdapter, InterstitialAdController3, MaxRewardedAd> onAdsReady;
        /// <summary>
        /// Set only in OnSdkInitialized, not when init starts. It therefore blocks re-init after
        /// the SDK has reported, but not overlapping calls made while the SDK is still starting.
        /// </summary>
        private static bool isInitialized = false;
        /// <summary>
        /// Holds upper-case country codes, and an empty list means every country is allowed (see
        /// IsCountryAllowed). The ApplyRemoteConfig variants replace it wholesale and never append
        /// to it.
        /// </summary>
        private static List<string> allowedCountries = new List<string>();
        /// <summary>
        /// Defaults to true, so ads start unless remote config or a setter turns them off first. In
        /// this class only the init guards read it.
        /// </summary>
        private static bool adsEnabled = true;

        /// <summary>
        /// Each of the five keys is optional and handled on its own: a missing key leaves the
        /// current value untouched, so a partial config changes only what it names. Key names come
        /// from Strings.StringTable and are looked up through TryGetValueByNormalizedAlias rather
        /// than by plain dictionary indexing.
        /// </summary>
        public static void ApplyRemoteConfigD(System.Collections.Generic.Dictionary<string, object> remoteConfig)
        {
            object val;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString192(), out val))
            {
                string videoUnitId = val.ToString();
                // An empty value is skipped, so a blank remote entry cannot wipe out the rewarded
                // unit ID already on SDKConfig.Instance.
                if (!string.IsNullOrEmpty(videoUnitId))
                {
                    SDKConfig.Instance.videoUnitId = videoUnitId;
                }
            }

            object val2;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString193(), out val2))
            {
                string interUnitId = val2.ToString();
                // Same rule as the rewarded ID above: only a non-empty value replaces the
                // interstitial unit ID.
                if (!string.IsNullOrEmpty(interUnitId))
                {
                    SDKConfig.Instance.interUnitId = interUnitId;
                }
            }

            object val3;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString194(), out val3))
            {
                string id = val3.ToString();
                // Uses int.TryParse with the current culture. For example, "5" sets the threshold
                // to 5, while "5.0" or "five" fails and is only logged, so SetThreshold is not
                // called and the limiter keeps whatever it had.
                if (int.TryParse(id, out var idNUm))
                {
                    // The limiter key is ApiConstants.Max followed by
                    // ApiConstants.DailyLimitSuffix. The same ApiConstants.Max tag labels the
                    // init-duration report in OnSdkInitialized.
                    DailyUsageLimiter.SetThreshold(ApiConstants.Max + ApiConstants.DailyLimitSuffix, idNUm);
                }
                else
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.GetString195() + id);
                }
            }

            object val4;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString196(), out val4))
            {
                // Exact, case-sensitive comparison against one table value. Any other text,
                // including a different casing, sets ads to disabled rather than leaving the flag
                // as it was.
                AdsEnabled = val4.ToString().Equals(Strings.StringTable.GetString197());
            }

            object val5;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString198(), out val5))
            {
                // One table string is replaced by another, then the text is split on ASCII and
                // full-width commas and semicolons, upper-cased and de-duplicated. For example,
                // after the replacement "us,gb;US" becomes [US, GB]. A value made only of
                // separators yields an empty list, which IsCountryAllowed treats as allow-all.
                allowedCountries = val5.ToString().Replace(Strings.StringTable.GetString4(), Strings.StringTable.GetString10()).Split(new[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(code => code.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Same keys and steps as ApplyRemoteConfigD. Whichever variant runs last wins for every
        /// key it finds.
        /// </summary>
        public static void ApplyRemoteConfigC(System.Collections.Generic.Dictionary<string, object> remoteConfig)
        {
            object val;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString192(), out val))
            {
                string videoUnitId = val.ToString();
                if (!string.IsNullOrEmpty(videoUnitId))
                {
                    SDKConfig.Instance.videoUnitId = videoUnitId;
                }
            }

            object val2;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString193(), out val2))
            {
                string interUnitId = val2.ToString();
                if (!string.IsNullOrEmpty(interUnitId))
                {
                    SDKConfig.Instance.interUnitId = interUnitId;
                }
            }

            object val3;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString194(), out val3))
            {
                string id = val3.ToString();
                if (int.TryParse(id, out var idNUm))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.Max + ApiConstants.DailyLimitSuffix, idNUm);
                }
                else
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.GetString195() + id);
                }
            }

            object val4;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString196(), out val4))
            {
                AdsEnabled = val4.ToString().Equals(Strings.StringTable.GetString197());
            }

            object val5;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString198(), out val5))
            {
                // Replaces the earlier list entirely. A later config without this key keeps the
                // old list, but one that has the key discards every code set before.
                allowedCountries = val5.ToString().Replace(Strings.StringTable.GetString4(), Strings.StringTable.GetString10()).Split(new[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(code => code.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Realtime stamp taken just after InitializeSdk is called. OnSdkInitialized passes it,
        /// together with the current time, to AnalyticsReporter.ReportDurationDelta. Every init
        /// call that gets past the guards overwrites it.
        /// </summary>
        private static float initStartTime;

        /// <summary>
        /// Starts the SDK only if init has not completed, ads are enabled and the country is
        /// allowed. Each failed check logs a warning and returns without storing onReady, so that
        /// callback is never invoked. The controllers arrive later through OnSdkInitialized, not
        /// when this method returns.
        /// </summary>
        public static void InitializeAds(Action<AppOpenAdManager, MaxBannerAdapter, InterstitialAdController3, MaxRewardedAd> onReady)
        {
            // Checked first, so a repeat call after init only logs this warning and the other two
            // checks are skipped.
            if (isInitialized)
            {
                DebugLogger.LogWarningReport(Strings.StringTable.cnw());
                return;
            }
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(Strings.StringTable.lul62fBT(), AdsEnabled));
                return;
            }
            // Country gating runs last, and IsCountryAllowed also logs its own decision.
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(Strings.StringTable.ft8z8yHK());
                return;
            }
            // The callback is stored before subscribing and starting the SDK, so it is already in
            // place whenever the initialized event arrives.
            onAdsReady = onReady;
            // OnSdkInitialized removes this handler on its first delivery. A second start made
            // before then adds a second subscription, which the isInitialized check in
            // OnSdkInitialized turns into a no-op.
            MaxSdkCallbacks.OnSdkInitializedEvent += OnSdkInitialized;
            MaxSdk.Jmi4L_q1();
            // Verbose logging and the SDK key are set before InitializeSdk, which reads them when
            // it starts.
            MaxSdk.SetVerboseLogging(SDKConfig.IsDebug);
            MaxSdk.SetSdkKey(SDKConfig.MaxAppKey);
            MaxSdk.InitializeSdk();
            // Stamped after InitializeSdk returns, so the reported duration covers the wait for
            // the callback rather than the setup calls above.
            initStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Same sequence as InitializeAds; only the three warning messages come from different
        /// table entries.
        /// </summary>
        public static void StartAdsInit(Action<AppOpenAdManager, MaxBannerAdapter, InterstitialAdController3, MaxRewardedAd> onReady)
        {
            if (isInitialized)
            {
                DebugLogger.LogWarningReport(Strings.StringTable.s3Wizg9M());
                return;
            }
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(Strings.StringTable.Tid1iABh(), AdsEnabled));
                return;
            }
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(Strings.StringTable.qo_oK6ht());
                return;
            }
            onAdsReady = onReady;
            MaxSdkCallbacks.OnSdkInitializedEvent += OnSdkInitialized;
            MaxSdk.Jmi4L_q1();
            MaxSdk.SetVerboseLogging(SDKConfig.IsDebug);
            MaxSdk.SetSdkKey(SDKConfig.MaxAppKey);
            MaxSdk.InitializeSdk();
            initStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Backing flag shared with every SetAdsEnabled and GetAdsEnabled method. Changing it after
        /// init has completed affects nothing already created, because here only the init guards
        /// read it.
        /// </summary>
        public static bool AdsEnabled {
            get {
                return adsEnabled;
            }
            set {
                adsEnabled = value;
            }
        }

        /// <summary>
        /// Builds one DisplayRecord of unit IDs from SDKConfig and gives that same record to all
        /// four controllers, so each is configured from the IDs as they stand at this moment. Only
        /// OnSdkInitialized calls it.
        /// </summary>
        private static void CreateAdUnits()
        {
            DisplayRecord adUnits = new DisplayRecord()
            {
                SplashUnitId = SDKConfig.SplashUnitID,
                BannerUnitId = SDKConfig.BannerUnitId,
                InterstitialUnitId = SDKConfig.InterUnitId,
                RewardedUnitId = SDKConfig.VideoUnitId,
            };
            AppOpenAdManager appOpenAd = new AppOpenAdManager();
            appOpenAd.Configure(adUnits);
            MaxBannerAdapter bannerAd = new MaxBannerAdapter();
            bannerAd.Configure(adUnits);
            InterstitialAdController3 interstitialAd = new InterstitialAdController3();
            interstitialAd.Configure(adUnits);
            // The interstitial and rewarded hidden events forward that controller's current status
            // through ForwardStatus. The app-open and banner controllers get no such hook here.
            interstitialAd.AdHidden += () => ForwardStatus(interstitialAd.GetStatus());
            MaxRewardedAd rewardedAd = new MaxRewardedAd();
            rewardedAd.Configure(adUnits);
            rewardedAd.OnHidden += () => ForwardStatus(rewardedAd.GetStatus());
            // The null-conditional lets init with a null callback still create and configure the
            // controllers. The callback is cleared afterwards, so it runs at most once and is not
            // held by the static field.
            onAdsReady?.Invoke(appOpenAd, bannerAd, interstitialAd, rewardedAd);
            onAdsReady = null;
        }

        /// <summary>
        /// Same logic as ApplyRemoteConfigD, but the keys, the parse-failure message and the
        /// country-list replacement strings come from other table entries, the ones
        /// ApplyRemoteConfigF also uses.
        /// </summary>
        public static void ApplyRemoteConfigG(System.Collections.Generic.Dictionary<string, object> remoteConfig)
        {
            object val;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.cnt(), out val))
            {
                string videoUnitId = val.ToString();
                if (!string.IsNullOrEmpty(videoUnitId))
                {
                    SDKConfig.Instance.videoUnitId = videoUnitId;
                }
            }

            object val2;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.uM0xVgBA(), out val2))
            {
                string interUnitId = val2.ToString();
                if (!string.IsNullOrEmpty(interUnitId))
                {
                    SDKConfig.Instance.interUnitId = interUnitId;
                }
            }

            object val3;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.bB7k37Ue(), out val3))
            {
                string id = val3.ToString();
                if (int.TryParse(id, out var idNUm))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.Max + ApiConstants.DailyLimitSuffix, idNUm);
                }
                else
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.nFFNKwk7() + id);
                }
            }

            object val4;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.VMKxWQbd(), out val4))
            {
                AdsEnabled = val4.ToString().Equals(Strings.StringTable.NMxBWqKG());
            }

            object val5;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.bcK3j3cB(), out val5))
            {
                allowedCountries = val5.ToString().Replace(Strings.StringTable.GvYPXlWX(), Strings.StringTable.oZIZbDSG()).Split(new[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(code => code.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Same logic as ApplyRemoteConfigD, but with its own table entries for every key, message
        /// and replacement string; no other variant shares them.
        /// </summary>
        public static void ApplyRemoteConfigA(System.Collections.Generic.Dictionary<string, object> remoteConfig)
        {
            object val;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.cnu(), out val))
            {
                string videoUnitId = val.ToString();
                if (!string.IsNullOrEmpty(videoUnitId))
                {
                    SDKConfig.Instance.videoUnitId = videoUnitId;
                }
            }

            object val2;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.ahbSVLi7(), out val2))
            {
                string interUnitId = val2.ToString();
                if (!string.IsNullOrEmpty(interUnitId))
                {
                    SDKConfig.Instance.interUnitId = interUnitId;
                }
            }

            object val3;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.cnv(), out val3))
            {
                string id = val3.ToString();
                if (int.TryParse(id, out var idNUm))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.Max + ApiConstants.DailyLimitSuffix, idNUm);
                }
                else
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.mSrntk3B() + id);
                }
            }

            object val4;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.tQ6y8wyx(), out val4))
            {
                // As in every variant, a value that is present but does not match disables ads.
                AdsEnabled = val4.ToString().Equals(Strings.StringTable.HDnaMhry());
            }

            object val5;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.lRHjbWi7(), out val5))
            {
                allowedCountries = val5.ToString().Replace(Strings.StringTable.B80oTNrw(), Strings.StringTable.Owi_eMPM()).Split(new[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(code => code.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Identical to InitializeAds, including its warning strings. RunAdsInit, ExecuteAdsInit
        /// and InitAdsSdk match it as well.
        /// </summary>
        public static void TryInitializeAds(Action<AppOpenAdManager, MaxBannerAdapter, InterstitialAdController3, MaxRewardedAd> onReady)
        {
            if (isInitialized)
            {
                DebugLogger.LogWarningReport(Strings.StringTable.cnw());
                return;
            }
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(Strings.StringTable.lul62fBT(), AdsEnabled));
                return;
            }
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(Strings.StringTable.ft8z8yHK());
                return;
            }
            onAdsReady = onReady;
            MaxSdkCallbacks.OnSdkInitializedEvent += OnSdkInitialized;
            MaxSdk.Jmi4L_q1();
            MaxSdk.SetVerboseLogging(SDKConfig.IsDebug);
            MaxSdk.SetSdkKey(SDKConfig.MaxAppKey);
            MaxSdk.InitializeSdk();
            initStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Writes the same flag as AdsEnabled and has no other effect, as do SetAdsEnabledB through
        /// F. Turning the flag back on lets a later init call pass the enabled check.
        /// </summary>
        public static void SetAdsEnabledA(bool enabled) => adsEnabled = enabled;

        /// <summary>
        /// Same keys and steps as ApplyRemoteConfigD.
        /// </summary>
        public static void ApplyRemoteConfigB(System.Collections.Generic.Dictionary<string, object> remoteConfig)
        {
            object val;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString192(), out val))
            {
                string videoUnitId = val.ToString();
                if (!string.IsNullOrEmpty(videoUnitId))
                {
                    SDKConfig.Instance.videoUnitId = videoUnitId;
                }
            }

            object val2;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString193(), out val2))
            {
                string interUnitId = val2.ToString();
                if (!string.IsNullOrEmpty(interUnitId))
                {
                    SDKConfig.Instance.interUnitId = interUnitId;
                }
            }

            object val3;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString194(), out val3))
            {
                string id = val3.ToString();
                if (int.TryParse(id, out var idNUm))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.Max + ApiConstants.DailyLimitSuffix, idNUm);
                }
                else
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.GetString195() + id);
                }
            }

            object val4;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString196(), out val4))
            {
                AdsEnabled = val4.ToString().Equals(Strings.StringTable.GetString197());
            }

            object val5;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString198(), out val5))
            {
                allowedCountries = val5.ToString().Replace(Strings.StringTable.GetString4(), Strings.StringTable.GetString10()).Split(new[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(code => code.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Same keys and steps as ApplyRemoteConfigD.
        /// </summary>
        public static void ApplyRemoteConfigE(System.Collections.Generic.Dictionary<string, object> remoteConfig)
        {
            object val;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString192(), out val))
            {
                string videoUnitId = val.ToString();
                if (!string.IsNullOrEmpty(videoUnitId))
                {
                    SDKConfig.Instance.videoUnitId = videoUnitId;
                }
            }

            object val2;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString193(), out val2))
            {
                string interUnitId = val2.ToString();
                if (!string.IsNullOrEmpty(interUnitId))
                {
                    SDKConfig.Instance.interUnitId = interUnitId;
                }
            }

            object val3;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString194(), out val3))
            {
                string id = val3.ToString();
                if (int.TryParse(id, out var idNUm))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.Max + ApiConstants.DailyLimitSuffix, idNUm);
                }
                else
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.GetString195() + id);
                }
            }

            object val4;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString196(), out val4))
            {
                AdsEnabled = val4.ToString().Equals(Strings.StringTable.GetString197());
            }

            object val5;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString198(), out val5))
            {
                allowedCountries = val5.ToString().Replace(Strings.StringTable.GetString4(), Strings.StringTable.GetString10()).Split(new[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(code => code.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Same keys and logic as ApplyRemoteConfigG.
        /// </summary>
        public static void ApplyRemoteConfigF(System.Collections.Generic.Dictionary<string, object> remoteConfig)
        {
            object val;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.cnt(), out val))
            {
                string videoUnitId = val.ToString();
                if (!string.IsNullOrEmpty(videoUnitId))
                {
                    SDKConfig.Instance.videoUnitId = videoUnitId;
                }
            }

            object val2;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.uM0xVgBA(), out val2))
            {
                string interUnitId = val2.ToString();
                if (!string.IsNullOrEmpty(interUnitId))
                {
                    SDKConfig.Instance.interUnitId = interUnitId;
                }
            }

            object val3;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.bB7k37Ue(), out val3))
            {
                string id = val3.ToString();
                if (int.TryParse(id, out var idNUm))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.Max + ApiConstants.DailyLimitSuffix, idNUm);
                }
                else
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.nFFNKwk7() + id);
                }
            }

            object val4;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.VMKxWQbd(), out val4))
            {
                AdsEnabled = val4.ToString().Equals(Strings.StringTable.NMxBWqKG());
            }

            object val5;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.bcK3j3cB(), out val5))
            {
                allowedCountries = val5.ToString().Replace(Strings.StringTable.GvYPXlWX(), Strings.StringTable.oZIZbDSG()).Split(new[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(code => code.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Reads the same flag as the AdsEnabled getter, as do GetAdsEnabledA and GetAdsEnabledB.
        /// </summary>
        public static bool GetAdsEnabledC() => adsEnabled;

        /// <summary>
        /// Handler for the SDK's initialized event. It unsubscribes first, then checks
        /// isInitialized, so only the first delivery builds controllers and reports timing, even if
        /// several init calls subscribed it.
        /// </summary>
        private static void OnSdkInitialized(MaxSdkBase.SdkConfiguration sdkConfig)
        {
            MaxSdkCallbacks.OnSdkInitializedEvent -= OnSdkInitialized;
            if (isInitialized)
            {
                return;
            }
            // Set before CreateAdUnits, so any init call made from inside the ready callback sees
            // the class as initialized and returns after logging.
            isInitialized = true;
            // Logs the SDK's own result fields. The controllers are created below even when
            // IsSuccessfullyInitialized is false, because nothing here checks it.
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.DKRN_pJq(), sdkConfig.IsSuccessfullyInitialized, sdkConfig.IsTestModeEnabled, sdkConfig.CountryCode, sdkConfig.ConsentDialogState, sdkConfig.ConsentFlowUserGeography));
            CreateAdUnits();
            // Both stamps come from Time.realtimeSinceStartup, which ignores Time.timeScale, so
            // the span counts real seconds since the SDK was started.
            AnalyticsReporter.ReportDurationDelta(ApiConstants.Max, initStartTime, Time.realtimeSinceStartup);
        }

        public static void SetAdsEnabledB(bool enabled) => adsEnabled = enabled;

        /// <summary>
        /// Identical to StartAdsInit, including its warning strings.
        /// </summary>
        public static void BeginAdsInit(Action<AppOpenAdManager, MaxBannerAdapter, InterstitialAdController3, MaxRewardedAd> onReady)
        {
            if (isInitialized)
            {
                DebugLogger.LogWarningReport(Strings.StringTable.s3Wizg9M());
                return;
            }
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(Strings.StringTable.Tid1iABh(), AdsEnabled));
                return;
            }
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(Strings.StringTable.qo_oK6ht());
                return;
            }
            onAdsReady = onReady;
            MaxSdkCallbacks.OnSdkInitializedEvent += OnSdkInitialized;
            MaxSdk.Jmi4L_q1();
            MaxSdk.SetVerboseLogging(SDKConfig.IsDebug);
            MaxSdk.SetSdkKey(SDKConfig.MaxAppKey);
            MaxSdk.InitializeSdk();
            initStartTime = Time.realtimeSinceStartup;
        }

        public static bool GetAdsEnabledA() => adsEnabled;

        public static bool GetAdsEnabledB() => adsEnabled;

        /// <summary>
        /// Same as InitializeAds.
        /// </summary>
        public static void RunAdsInit(Action<AppOpenAdManager, MaxBannerAdapter, InterstitialAdController3, MaxRewardedAd> onReady)
        {
            if (isInitialized)
            {
                DebugLogger.LogWarningReport(Strings.StringTable.cnw());
                return;
            }
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(Strings.StringTable.lul62fBT(), AdsEnabled));
                return;
            }
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(Strings.StringTable.ft8z8yHK());
                return;
            }
            onAdsReady = onReady;
            MaxSdkCallbacks.OnSdkInitializedEvent += OnSdkInitialized;
            MaxSdk.Jmi4L_q1();
            MaxSdk.SetVerboseLogging(SDKConfig.IsDebug);
            MaxSdk.SetSdkKey(SDKConfig.MaxAppKey);
            MaxSdk.InitializeSdk();
            initStartTime = Time.realtimeSinceStartup;
        }

        public static void SetAdsEnabledC(bool enabled) => adsEnabled = enabled;

        public static void SetAdsEnabledD(bool enabled) => adsEnabled = enabled;

        /// <summary>
        /// Takes the device country from MobileData.FallbackTextB and compares its upper-case form
        /// against the list, which ApplyRemoteConfig has already upper-cased. For example, with
        /// [US, GB] the code "us" becomes "US" and passes, while "DE" is rejected. Every outcome is
        /// logged.
        /// </summary>
        private static bool IsCountryAllowed()
        {
            string countryCode = MobileData.FallbackTextB;
            // Checked before the code is used, so an empty list allows ads without looking at the
            // country code at all.
            if (allowedCountries.Count == 0)
            {
                DebugLogger.LogInfoPortion(Strings.StringTable.lilkxoCm());
                return true;
            }
            string upperCode = countryCode.ToUpper();
            // List.Contains uses ordinal string equality, so a code with surrounding spaces or in
            // a longer form does not match any entry.
            if (allowedCountries.Contains(upperCode))
            {
                DebugLogger.LogInfoPortion(Strings.StringTable.cnr() + upperCode + Strings.StringTable.GetString252());
                return true;
            }
            DebugLogger.LogInfoPortion(Strings.StringTable.cnr() + upperCode + Strings.StringTable.GetString253());
            return false;
        }

        /// <summary>
        /// Passes the hidden controller's status record straight to TextBlock.ForwardSource. The
        /// event handlers wired in CreateAdUnits use it.
        /// </summary>
        private static void ForwardStatus(TextRecord record)
        {
            TextBlock.ForwardSource(record);
        }

        public static void SetAdsEnabledE(bool enabled) => adsEnabled = enabled;

        /// <summary>
        /// Same keys and steps as ApplyRemoteConfigD.
        /// </summary>
        public static void ApplyRemoteConfigH(System.Collections.Generic.Dictionary<string, object> remoteConfig)
        {
            object val;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString192(), out val))
            {
                string videoUnitId = val.ToString();
                if (!string.IsNullOrEmpty(videoUnitId))
                {
                    SDKConfig.Instance.videoUnitId = videoUnitId;
                }
            }

            object val2;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString193(), out val2))
            {
                string interUnitId = val2.ToString();
                if (!string.IsNullOrEmpty(interUnitId))
                {
                    SDKConfig.Instance.interUnitId = interUnitId;
                }
            }

            object val3;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString194(), out val3))
            {
                string id = val3.ToString();
                if (int.TryParse(id, out var idNUm))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.Max + ApiConstants.DailyLimitSuffix, idNUm);
                }
                else
                {
                    DebugLogger.LogInfoPortion(Strings.StringTable.GetString195() + id);
                }
            }

            object val4;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString196(), out val4))
            {
                AdsEnabled = val4.ToString().Equals(Strings.StringTable.GetString197());
            }

            object val5;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(remoteConfig, Strings.StringTable.GetString198(), out val5))
            {
                allowedCountries = val5.ToString().Replace(Strings.StringTable.GetString4(), Strings.StringTable.GetString10()).Split(new[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(code => code.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Same as InitializeAds.
        /// </summary>
        public static void ExecuteAdsInit(Action<AppOpenAdManager, MaxBannerAdapter, InterstitialAdController3, MaxRewardedAd> onReady)
        {
            if (isInitialized)
            {
                DebugLogger.LogWarningReport(Strings.StringTable.cnw());
                return;
            }
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(Strings.StringTable.lul62fBT(), AdsEnabled));
                return;
            }
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(Strings.StringTable.ft8z8yHK());
                return;
            }
            onAdsReady = onReady;
            MaxSdkCallbacks.OnSdkInitializedEvent += OnSdkInitialized;
            MaxSdk.Jmi4L_q1();
            MaxSdk.SetVerboseLogging(SDKConfig.IsDebug);
            MaxSdk.SetSdkKey(SDKConfig.MaxAppKey);
            MaxSdk.InitializeSdk();
            initStartTime = Time.realtimeSinceStartup;
        }

        public static void SetAdsEnabledF(bool enabled) => adsEnabled = enabled;

        /// <summary>
        /// Same as InitializeAds. All the entry points share one set of static state, so calling
        /// two of them behaves like calling one of them twice.
        /// </summary>
        public static void InitAdsSdk(Action<AppOpenAdManager, MaxBannerAdapter, InterstitialAdController3, MaxRewardedAd> onReady)
        {
            if (isInitialized)
            {
                DebugLogger.LogWarningReport(Strings.StringTable.cnw());
                return;
            }
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(Strings.StringTable.lul62fBT(), AdsEnabled));
                return;
            }
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(Strings.StringTable.ft8z8yHK());
                return;
            }
            onAdsReady = onReady;
            MaxSdkCallbacks.OnSdkInitializedEvent += OnSdkInitialized;
            MaxSdk.Jmi4L_q1();
            MaxSdk.SetVerboseLogging(SDKConfig.IsDebug);
            MaxSdk.SetSdkKey(SDKConfig.MaxAppKey);
            MaxSdk.InitializeSdk();
            initStartTime = Time.realtimeSinceStartup;
        }
    }
}
