/*
 * Manages Google Mobile Ads startup for a Unity app through static state shared by every caller.
 * The config methods copy unit ids into SDKConfig, a daily threshold into DailyUsageLimiter, an
 * enabled flag, and a country allow list. Before the first start, the request methods check the
 * enabled flag, the country and that at least one unit id exists. They then store the caller's
 * callback and call MobileAds.Initialize, and OnAdMobInitialized later builds app-open,
 * interstitial and rewarded controllers, hands them to that callback and reports the elapsed time.
 * Once initialized is true, a request builds only interstitial and rewarded controllers, at once
 * and at most once, while the app-open methods start the SDK with a logging-only handler and
 * return an app-open controller immediately.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using GoogleMobileAds.Api;
using Newtonsoft.Json;
using Strings;
using UnityEngine;

namespace AdSdk
{
    /// <summary>
    /// Holds only static members, so the flags, the stored callback and the country list are one
    /// shared instance for every caller for as long as the type stays loaded.
    /// </summary>
    public class AdMobManager
    {
        /// <summary>
        /// Callback saved by the first request that passes all gates; OnAdMobInitialized invokes it
        /// once and then clears it. There is only one slot, but later requests cannot overwrite it
        /// because initialized is already true when they run.
        /// </summary>
        private static Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> pendingCallback;
        /// <summary>
        /// Value of Time.realtimeSinceStartup, in seconds, taken just before MobileAds.Initialize
        /// is requested. It is real time rather than scaled game time, so changing Time.timeScale
        /// does not distort the startup duration reported later.
        /// </summary>
        private static float initStartTime;

        /// <summary>
        /// Returns the limiter's answer for the single key AdMob + DailyLimitSuffix. The same key
        /// is used by the threshold in every config method and by the video, rewarded, banner and
        /// splash checks below, so all of these checks return the same result at any given moment.
        /// </summary>
        public static bool HasCachedInterstitial()
        {
            return DailyUsageLimiter.IsAvailable(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix);
        }

        /// <summary>
        /// Returns the readonly defaultTimeout, 9999. Several other getters and the TimeoutSeconds
        /// property return this same field, so they can never disagree.
        /// </summary>
        public static double GetDefaultTimeout()
        {
            return defaultTimeout;
        }

        /// <summary>
        /// Reads the backing field directly, so it always matches the AdsEnabled getter.
        /// </summary>
        public static bool IsAdsEnabledNow()
        {
            return adsEnabled;
        }

        /// <summary>
        /// Entry point for starting ads with all three controller slots. The first call that passes
        /// the gates defers to the SDK and delivers the controllers later through
        /// OnAdMobInitialized. Any call after initialization instead builds controllers
        /// synchronously, with the app-open slot null.
        /// </summary>
        public static void RequestAllAds(Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> onAdsCreated)
        {
            // Once initialized is true, the SDK is never started again from here. The call only
            // builds controllers directly, and it does so at most once.
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString181());

                // adsCreated is shared by every request method, so this direct build happens once
                // across all of them. OnAdMobInitialized does not set adsCreated, so the first
                // request after a deferred start still builds a fresh interstitial and rewarded
                // pair here.
                if (!adsCreated)
                {
                    adsCreated = true;
                    DebugLogger.LogInfoPortion(StringTable.GetString182());

                    // Takes a snapshot of the three unit ids as SDKConfig holds them now. A config
                    // applied after this line reaches only controllers built later.
                    var units = new DisplayRecord()
                    {
                        InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                        RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                        SplashUnitId = SDKConfig.AdmobSplashUnitId
                    };

                    // A controller exists only for a non-empty unit id, so the callback may
                    // receive null in either slot. Every construction in this class calls
                    // Configure before Initialize.
                    InterstitialAdController2 interAd = null;
                    if (!string.IsNullOrEmpty(units.InterstitialUnitId))
                    {
                        interAd = new InterstitialAdController2();
                        interAd.Configure(units);
                        interAd.Initialize();
                        // The lambda captures the local variable, which already holds the
                        // controller before the event can fire, and forwards that controller's
                        // status on each close.
                        interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
                    }

                    RewardedAdController4 vose = null;
                    if (!string.IsNullOrEmpty(units.RewardedUnitId))
                    {
                        vose = new RewardedAdController4();
                        vose.Configure(units);
                        vose.Initialize();
                        vose.OnClosed += () => ForwardStatus(vose.GetStatus());
                    }

                    // The app-open slot is always null on this path. The callback runs
                    // synchronously here, whereas on a first start it runs later from the SDK
                    // handler.
                    onAdsCreated?.Invoke(null, interAd, vose);
                }
                return;
            }

            // The three gates run in this order: enabled flag, country, then unit ids. Each one
            // logs and returns without touching initialized, so a later call made after a config
            // change can still start the SDK.
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetString183(), AdsEnabled));
                return;
            }

            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.GetString184());
                return;
            }

            // Proceeding needs only one non-empty id. For example, a splash id alone still starts
            // the SDK and later yields an app-open controller with null interstitial and rewarded
            // slots.
            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobInterUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobVideoUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString185());
                return;
            }

            // The timestamp and callback are stored before Initialize, so OnAdMobInitialized finds
            // them even if the SDK calls it before Initialize returns.
            initStartTime = Time.realtimeSinceStartup;
            pendingCallback = onAdsCreated;

            MobileAds.Initialize(OnAdMobInitialized);
            // This flag is set after the Initialize call. A request arriving before the SDK
            // handler fires already sees true, takes the direct-build branch, and can receive
            // controllers before OnAdMobInitialized runs.
            initialized = true;
        }

        /// <summary>
        /// Follows exactly the flow and gates of RequestAllAds, with its own log strings. The
        /// once-only behaviour comes from the shared initialized and adsCreated flags, not from
        /// anything specific to this method.
        /// </summary>
        public static void RequestAllAdsOnce(Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> onAdsCreated)
        {
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString222());

                // The same shared adsCreated check as in RequestAllAds, so a build by any other
                // request method blocks this one.
                if (!adsCreated)
                {
                    adsCreated = true;
                    DebugLogger.LogInfoPortion(StringTable.GetString223());

                    var units = new DisplayRecord()
                    {
                        InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                        RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                        SplashUnitId = SDKConfig.AdmobSplashUnitId
                    };

                    InterstitialAdController2 interAd = null;
                    if (!string.IsNullOrEmpty(units.InterstitialUnitId))
                    {
                        interAd = new InterstitialAdController2();
                        interAd.Configure(units);
                        interAd.Initialize();
                        interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
                    }

                    RewardedAdController4 vose = null;
                    if (!string.IsNullOrEmpty(units.RewardedUnitId))
                    {
                        vose = new RewardedAdController4();
                        vose.Configure(units);
                        vose.Initialize();
                        vose.OnClosed += () => ForwardStatus(vose.GetStatus());
                    }

                    // The app-open slot is always null here. Callers that need it must rely on the
                    // deferred first start or on an app-open method.
                    onAdsCreated?.Invoke(null, interAd, vose);
                }
                return;
            }

            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetString224(), AdsEnabled));
                return;
            }

            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.GetString225());
                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobInterUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobVideoUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString226());
                return;
            }

            initStartTime = Time.realtimeSinceStartup;
            pendingCallback = onAdsCreated;

            // The deferred path hands the stored callback to OnAdMobInitialized, which fills all
            // three slots.
            MobileAds.Initialize(OnAdMobInitialized);
            initialized = true;
        }

        /// <summary>
        /// Copies recognized keys from a config dictionary into shared state. An absent key leaves
        /// its current value untouched, so a partial config overrides only what it contains. Keys
        /// are matched through TryGetValueByNormalizedAlias using names from the string table. No
        /// key here sets the splash unit id.
        /// </summary>
        public static void ApplyRemoteConfig(Dictionary<string, object> config)
        {
            if (config.TryGetValueByNormalizedAlias(StringTable.GetString212(), out var appId))
            {
                // Calls ToString on the stored object, so a key that is present with a null value
                // would throw at this point and stop the remaining keys from being applied.
                SDKConfig.AdmobAppId = appId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString213(), out var videoId))
            {
                SDKConfig.AdmobVideoUnitId = videoId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString214(), out var interId))
            {
                SDKConfig.AdmobInterUnitId = interId.ToString();
            }

            // The limit must parse as an int using int.TryParse defaults. For example, "3" sets
            // the shared daily threshold to 3, while "3.5" or an empty string fails, is only
            // logged, and keeps the previous threshold.
            if (config.TryGetValueByNormalizedAlias(StringTable.GetString215(), out var limitValue))
            {
                var limit = limitValue.ToString();
                if (int.TryParse(limit, out var tt))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix, tt);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString216() + limit);
                }
            }

            // The flag becomes true only on an exact, case-sensitive ordinal match with the table
            // string. Any other value that is present, including a different casing, turns ads
            // off.
            if (config.TryGetValueByNormalizedAlias(StringTable.GetString217(), out var showValue))
            {
                AdsEnabled = showValue.ToString().Equals(StringTable.GetString218());
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString219(), out var countryValue))
            {
                // The country text gets one Replace and is then split on ASCII and full-width
                // commas and semicolons. Empty pieces are dropped, the rest are upper-cased and
                // duplicates are removed; for example, the pieces us, CA and us become US, CA.
                // Split does not trim, and the whole list is replaced. An empty result lets
                // IsCountryAllowed admit every country.
                countryList = countryValue.ToString().Replace(StringTable.GetString220(), StringTable.GetString221()).Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Follows the same steps as ApplyRemoteConfig but reads the key names, log prefix and
        /// country Replace pair from another range of table strings (230 to 239).
        /// </summary>
        public static void ApplyLegacyConfig(Dictionary<string, object> a)
        {
            if (a.TryGetValueByNormalizedAlias(StringTable.GetString230(), out var appId))
            {
                SDKConfig.AdmobAppId = appId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString231(), out var videoId))
            {
                SDKConfig.AdmobVideoUnitId = videoId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString232(), out var interId))
            {
                SDKConfig.AdmobInterUnitId = interId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString233(), out var limitValue))
            {
                var limit = limitValue.ToString();
                // The parse rule matches ApplyRemoteConfig: non-integer text is logged and the old
                // threshold stays in place.
                if (int.TryParse(limit, out var tt))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix, tt);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString234() + limit);
                }
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString235(), out var showValue))
            {
                AdsEnabled = showValue.ToString().Equals(StringTable.GetString236());
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString237(), out var countryValue))
            {
                // The country parsing matches ApplyRemoteConfig, so the list is replaced wholesale
                // and comes out upper-cased and de-duplicated.
                countryList = countryValue.ToString().Replace(StringTable.GetString238(), StringTable.GetString239()).Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Returns the same 9999 as every other timeout getter.
        /// </summary>
        public static double GetMaxTimeout()
        {
            return defaultTimeout;
        }

        /// <summary>
        /// Writes the same flag that the config methods set from their show key, so whichever runs
        /// last wins. Turning the flag off after the SDK has started does not undo initialization
        /// or remove controllers already built.
        /// </summary>
        public static void SetAdsEnabled(bool enabled)
        {
            adsEnabled = enabled;
        }

        /// <summary>
        /// Property form of defaultTimeout. The FormatValue methods compare their input against it.
        /// </summary>
        public static double TimeoutSeconds
        {
            get
            {
                return defaultTimeout;
            }
        }

        /// <summary>
        /// Uses the same keys, parsing rules and messages as ApplyRemoteConfig, line for line.
        /// </summary>
        public static void ApplyRemoteConfigB(Dictionary<string, object> config)
        {
            if (config.TryGetValueByNormalizedAlias(StringTable.GetString212(), out var appId))
            {
                SDKConfig.AdmobAppId = appId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString213(), out var videoId))
            {
                SDKConfig.AdmobVideoUnitId = videoId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString214(), out var interId))
            {
                SDKConfig.AdmobInterUnitId = interId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString215(), out var limitValue))
            {
                var limit = limitValue.ToString();
                if (int.TryParse(limit, out var tt))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix, tt);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString216() + limit);
                }
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString217(), out var showValue))
            {
                AdsEnabled = showValue.ToString().Equals(StringTable.GetString218());
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString219(), out var countryValue))
            {
                countryList = countryValue.ToString().Replace(StringTable.GetString220(), StringTable.GetString221()).Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Divides by one million; for example, 2500000 becomes 2.5.
        /// </summary>
        public static double ScaleByMillion(double value)
        {
            return value / 1e+06;
        }

        /// <summary>
        /// Uses the shared limiter key, so it always returns the same result as
        /// HasCachedInterstitial.
        /// </summary>
        public static bool HasCachedVideo()
        {
            return DailyUsageLimiter.IsAvailable(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix);
        }

        /// <summary>
        /// Divides by the constant -6521; for example, 13042 gives -2, and an input of 0 gives
        /// negative zero.
        /// </summary>
        public static double ScaleByNegativeSix(double value)
        {
            return value / -6521d;
        }

        /// <summary>
        /// Same flow as RequestAllAds, with log strings from 186 to 190.
        /// </summary>
        public static void RequestAllAdsWithLog(Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> onAdsCreated)
        {
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString186());

                // The shared adsCreated check applies here too: a direct build already done by any
                // other request method makes this branch do nothing except log the warning.
                if (!adsCreated)
                {
                    adsCreated = true;
                    DebugLogger.LogInfoPortion(StringTable.GetString187());

                    var units = new DisplayRecord()
                    {
                        InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                        RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                        SplashUnitId = SDKConfig.AdmobSplashUnitId
                    };

                    InterstitialAdController2 interAd = null;
                    if (!string.IsNullOrEmpty(units.InterstitialUnitId))
                    {
                        interAd = new InterstitialAdController2();
                        interAd.Configure(units);
                        interAd.Initialize();
                        interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
                    }

                    RewardedAdController4 vose = null;
                    if (!string.IsNullOrEmpty(units.RewardedUnitId))
                    {
                        vose = new RewardedAdController4();
                        vose.Configure(units);
                        vose.Initialize();
                        vose.OnClosed += () => ForwardStatus(vose.GetStatus());
                    }

                    // The callback runs synchronously with a null app-open slot.
                    onAdsCreated?.Invoke(null, interAd, vose);
                }
                return;
            }

            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetString188(), AdsEnabled));
                return;
            }

            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.GetString189());
                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobInterUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobVideoUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString190());
                return;
            }

            // As in RequestAllAds, the timestamp and callback are stored before the SDK call so
            // the handler can use them.
            initStartTime = Time.realtimeSinceStartup;
            pendingCallback = onAdsCreated;

            MobileAds.Initialize(OnAdMobInitialized);
            initialized = true;
        }

        /// <summary>
        /// Divides by 919; for example, 1838 gives 2.
        /// </summary>
        public static double ScaleByNineteen(double value)
        {
            return value / 919d;
        }

        /// <summary>
        /// Starts the SDK for app-open only. It requires a splash id, refuses when already
        /// initialized, and returns without logging when ads are disabled or the country is
        /// blocked. It then builds an app-open controller and returns it synchronously, without
        /// waiting for the SDK handler.
        /// </summary>
        public static void InitAppOpen(Action<AppOpenAdController> onAppOpenCreated)
        {
            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString209());
                return;
            }

            // A start by any request method blocks this one, so the app-open controller then comes
            // only from OnAdMobInitialized.
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString210());
                return;
            }

            if (!AdsEnabled || !IsCountryAllowed())
            {
                return;
            }

            DebugLogger.LogInfoPortion(StringTable.GetString211());

            // LogInitializationStatus only logs, so on this path no stored callback is used and no
            // startup duration is reported.
            MobileAds.Initialize(LogInitializationStatus);

            // From here on, every request method takes its already-initialized branch and hands
            // out interstitial and rewarded controllers with a null app-open slot.
            initialized = true;

            var units = new DisplayRecord()
            {
                InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                SplashUnitId = SDKConfig.AdmobSplashUnitId
            };

            // The controller is configured and initialized right after Initialize is requested;
            // nothing here waits for the SDK handler.
            AppOpenAdController interAd = new AppOpenAdController();
            interAd.Configure(units);
            interAd.Initialize();

            onAppOpenCreated?.Invoke(interAd);
        }

        /// <summary>
        /// Uses the same keys and rules as ApplyRemoteConfig.
        /// </summary>
        public static void ApplyRemoteConfigC(Dictionary<string, object> config)
        {
            if (config.TryGetValueByNormalizedAlias(StringTable.GetString212(), out var appId))
            {
                SDKConfig.AdmobAppId = appId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString213(), out var videoId))
            {
                SDKConfig.AdmobVideoUnitId = videoId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString214(), out var interId))
            {
                SDKConfig.AdmobInterUnitId = interId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString215(), out var limitValue))
            {
                var limit = limitValue.ToString();
                if (int.TryParse(limit, out var tt))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix, tt);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString216() + limit);
                }
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString217(), out var showValue))
            {
                AdsEnabled = showValue.ToString().Equals(StringTable.GetString218());
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString219(), out var countryValue))
            {
                countryList = countryValue.ToString().Replace(StringTable.GetString220(), StringTable.GetString221()).Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Same as InitAppOpen but without the enabled and country check. It starts the SDK and
        /// builds the app-open controller even when AdsEnabled is false or the country list
        /// excludes the device.
        /// </summary>
        public static void InitAppOpenAlt(Action<AppOpenAdController> onAppOpenCreated)
        {
            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString227());
                return;
            }

            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString204());
                return;
            }

            DebugLogger.LogInfoPortion(StringTable.GetString228());

            MobileAds.Initialize(LogInitializationStatus);

            initialized = true;

            var units = new DisplayRecord()
            {
                InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                SplashUnitId = SDKConfig.AdmobSplashUnitId
            };

            AppOpenAdController interAd = new AppOpenAdController();
            interAd.Configure(units);
            interAd.Initialize();

            onAppOpenCreated?.Invoke(interAd);
        }

        /// <summary>
        /// Divides by -5055; for example, 10110 gives -2.
        /// </summary>
        public static double ScaleByNegativeFive(double value)
        {
            return value / -5055d;
        }

        /// <summary>
        /// Uses the same keys and rules as ApplyLegacyConfig.
        /// </summary>
        public static void ApplyLegacyConfigB(Dictionary<string, object> a)
        {
            if (a.TryGetValueByNormalizedAlias(StringTable.GetString230(), out var appId))
            {
                SDKConfig.AdmobAppId = appId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString231(), out var videoId))
            {
                SDKConfig.AdmobVideoUnitId = videoId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString232(), out var interId))
            {
                SDKConfig.AdmobInterUnitId = interId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString233(), out var limitValue))
            {
                var limit = limitValue.ToString();
                if (int.TryParse(limit, out var tt))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix, tt);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString234() + limit);
                }
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString235(), out var showValue))
            {
                AdsEnabled = showValue.ToString().Equals(StringTable.GetString236());
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString237(), out var countryValue))
            {
                countryList = countryValue.ToString().Replace(StringTable.GetString238(), StringTable.GetString239()).Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Uses the same keys and rules as ApplyLegacyConfig.
        /// </summary>
        public static void ApplyLegacyConfigC(Dictionary<string, object> a)
        {
            if (a.TryGetValueByNormalizedAlias(StringTable.GetString230(), out var appId))
            {
                SDKConfig.AdmobAppId = appId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString231(), out var videoId))
            {
                SDKConfig.AdmobVideoUnitId = videoId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString232(), out var interId))
            {
                SDKConfig.AdmobInterUnitId = interId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString233(), out var limitValue))
            {
                var limit = limitValue.ToString();
                if (int.TryParse(limit, out var tt))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix, tt);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString234() + limit);
                }
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString235(), out var showValue))
            {
                AdsEnabled = showValue.ToString().Equals(StringTable.GetString236());
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString237(), out var countryValue))
            {
                countryList = countryValue.ToString().Replace(StringTable.GetString238(), StringTable.GetString239()).Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Returns the shared defaultTimeout, 9999.
        /// </summary>
        public static double GetTimeoutBound()
        {
            return defaultTimeout;
        }

        /// <summary>
        /// Target of the close handlers on both interstitial and rewarded controllers. It passes
        /// the controller's status record on to TextBlock.ForwardSource.
        /// </summary>
        private static void ForwardStatus(TextRecord record)
        {
            TextBlock.ForwardSource(record);
        }

        /// <summary>
        /// Returns the table string when the input equals the timeout exactly, for example 9999.
        /// Otherwise it returns invariant-culture text, so 1.5 prints as 1.5 even under a locale
        /// that uses a comma decimal separator. NaN never equals 9999, so NaN is printed as NaN.
        /// </summary>
        public static string FormatValueA(double a)
        {
            if (a.Equals(TimeoutSeconds))
            {
                return StringTable.GetString180();
            }
            return a.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Calls Consume on the shared key, not a read-only check, so every call also applies
        /// whatever Consume changes before its returned count is logged.
        /// </summary>
        public static void LogStoredCount()
        {
            int shuaxin = DailyUsageLimiter.Consume(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetString229(), shuaxin));
        }

        /// <summary>
        /// Same shape as ApplyRemoteConfig but reads a third set of key names (191 to 198). Its
        /// country Replace uses table strings 4 and 10.
        /// </summary>
        public static void ApplyRemoteConfigF(Dictionary<string, object> config)
        {
            if (config.TryGetValueByNormalizedAlias(StringTable.GetString191(), out var appId))
            {
                SDKConfig.AdmobAppId = appId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString192(), out var videoId))
            {
                SDKConfig.AdmobVideoUnitId = videoId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString193(), out var interId))
            {
                SDKConfig.AdmobInterUnitId = interId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString194(), out var limitValue))
            {
                var limit = limitValue.ToString();
                if (int.TryParse(limit, out var tt))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix, tt);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString195() + limit);
                }
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString196(), out var showValue))
            {
                AdsEnabled = showValue.ToString().Equals(StringTable.GetString197());
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString198(), out var countryValue))
            {
                // The split characters and the upper-case, de-duplicate steps are the same as in
                // the other config methods; only the Replace pair differs.
                countryList = countryValue.ToString().Replace(StringTable.GetString4(), StringTable.GetString10()).Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Consumes from the shared key each time, exactly like LogStoredCount.
        /// </summary>
        public static void LogStoredCountB()
        {
            int num = DailyUsageLimiter.Consume(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetString229(), num));
        }

        /// <summary>
        /// Differs from RequestAllAds only in the already-initialized branch, which here also needs
        /// AdsEnabled and an allowed country before building.
        /// </summary>
        public static void RetryAllAds(Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> onAdsCreated)
        {
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString204());

                // If either check fails, adsCreated stays false, so a later call can still build
                // once the config allows it. The warning above is logged either way.
                if (!adsCreated && AdsEnabled && IsCountryAllowed())
                {
                    adsCreated = true;
                    DebugLogger.LogInfoPortion(StringTable.GetString205());

                    var units = new DisplayRecord()
                    {
                        InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                        RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                        SplashUnitId = SDKConfig.AdmobSplashUnitId
                    };

                    InterstitialAdController2 interAd = null;
                    if (!string.IsNullOrEmpty(units.InterstitialUnitId))
                    {
                        interAd = new InterstitialAdController2();
                        interAd.Configure(units);
                        interAd.Initialize();
                        interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
                    }

                    RewardedAdController4 vose = null;
                    if (!string.IsNullOrEmpty(units.RewardedUnitId))
                    {
                        vose = new RewardedAdController4();
                        vose.Configure(units);
                        vose.Initialize();
                        vose.OnClosed += () => ForwardStatus(vose.GetStatus());
                    }

                    onAdsCreated?.Invoke(null, interAd, vose);
                }
                return;
            }

            if (!AdsEnabled)
            {
                // Before the first start, the gates and their order match RequestAllAds.
                DebugLogger.LogWarningReport(string.Format(StringTable.GetString206(), AdsEnabled));
                return;
            }

            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.GetString207());
                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobInterUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobVideoUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString208());
                return;
            }

            initStartTime = Time.realtimeSinceStartup;
            pendingCallback = onAdsCreated;

            MobileAds.Initialize(OnAdMobInitialized);
            initialized = true;
        }

        /// <summary>
        /// Reads the backing field directly, so it always matches AdsEnabled.
        /// </summary>
        public static bool IsAdsEnabledCheck()
        {
            return adsEnabled;
        }

        /// <summary>
        /// Unlike RetryAllAds, the initialized branch here has no enabled or country check, so it
        /// behaves like RequestAllAds with messages from 204 to 208.
        /// </summary>
        public static void RetryAllAdsWithLog(Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> onAdsCreated)
        {
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString204());

                if (!adsCreated)
                {
                    adsCreated = true;
                    DebugLogger.LogInfoPortion(StringTable.GetString205());

                    var units = new DisplayRecord()
                    {
                        InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                        RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                        SplashUnitId = SDKConfig.AdmobSplashUnitId
                    };

                    InterstitialAdController2 interAd = null;
                    if (!string.IsNullOrEmpty(units.InterstitialUnitId))
                    {
                        interAd = new InterstitialAdController2();
                        interAd.Configure(units);
                        interAd.Initialize();
                        interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
                    }

                    RewardedAdController4 vose = null;
                    if (!string.IsNullOrEmpty(units.RewardedUnitId))
                    {
                        vose = new RewardedAdController4();
                        vose.Configure(units);
                        vose.Initialize();
                        vose.OnClosed += () => ForwardStatus(vose.GetStatus());
                    }

                    onAdsCreated?.Invoke(null, interAd, vose);
                }
                return;
            }

            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetString206(), AdsEnabled));
                return;
            }

            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.GetString207());
                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobInterUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobVideoUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString208());
                return;
            }

            initStartTime = Time.realtimeSinceStartup;
            pendingCallback = onAdsCreated;

            // Initialize is requested with OnAdMobInitialized, which fills all three slots and
            // clears the stored callback.
            MobileAds.Initialize(OnAdMobInitialized);
            initialized = true;
        }

        /// <summary>
        /// Behaves identically to FormatValueA: 9999 maps to the table string, and any other value
        /// to invariant-culture text.
        /// </summary>
        public static string FormatValueB(double a)
        {
            if (a.Equals(TimeoutSeconds))
            {
                return StringTable.GetString180();
            }
            return a.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads the backing field directly, so it always matches AdsEnabled.
        /// </summary>
        public static bool IsAdsEnabledState()
        {
            return adsEnabled;
        }

        /// <summary>
        /// Divides by 1167; for example, 2334 gives 2.
        /// </summary>
        public static double ScaleByEleven(double value)
        {
            return value / 1167d;
        }

        /// <summary>
        /// Uses the same keys and rules as ApplyRemoteConfig.
        /// </summary>
        public static void ApplyRemoteConfigD(Dictionary<string, object> config)
        {
            if (config.TryGetValueByNormalizedAlias(StringTable.GetString212(), out var appId))
            {
                SDKConfig.AdmobAppId = appId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString213(), out var videoId))
            {
                SDKConfig.AdmobVideoUnitId = videoId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString214(), out var interId))
            {
                SDKConfig.AdmobInterUnitId = interId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString215(), out var limitValue))
            {
                var limit = limitValue.ToString();
                if (int.TryParse(limit, out var tt))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix, tt);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString216() + limit);
                }
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString217(), out var showValue))
            {
                AdsEnabled = showValue.ToString().Equals(StringTable.GetString218());
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString219(), out var countryValue))
            {
                countryList = countryValue.ToString().Replace(StringTable.GetString220(), StringTable.GetString221()).Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Divides by 7786; for example, 15572 gives 2.
        /// </summary>
        public static double ScaleBySeventy(double value)
        {
            return value / 7786d;
        }

        /// <summary>
        /// Returns the shared defaultTimeout, 9999.
        /// </summary>
        public static double GetTimeoutLimit()
        {
            return defaultTimeout;
        }

        /// <summary>
        /// Reads the backing field directly, so it always matches AdsEnabled.
        /// </summary>
        public static bool IsAdsEnabledSetting()
        {
            return adsEnabled;
        }

        /// <summary>
        /// Uses the same keys and rules as ApplyLegacyConfig.
        /// </summary>
        public static void ApplyLegacyConfigD(Dictionary<string, object> a)
        {
            if (a.TryGetValueByNormalizedAlias(StringTable.GetString230(), out var appId))
            {
                SDKConfig.AdmobAppId = appId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString231(), out var videoId))
            {
                SDKConfig.AdmobVideoUnitId = videoId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString232(), out var interId))
            {
                SDKConfig.AdmobInterUnitId = interId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString233(), out var limitValue))
            {
                var limit = limitValue.ToString();
                if (int.TryParse(limit, out var tt))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix, tt);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString234() + limit);
                }
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString235(), out var showValue))
            {
                AdsEnabled = showValue.ToString().Equals(StringTable.GetString236());
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString237(), out var countryValue))
            {
                countryList = countryValue.ToString().Replace(StringTable.GetString238(), StringTable.GetString239()).Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Same flow and the same log strings (181 to 185) as RequestAllAds.
        /// </summary>
        public static void StartAllAds(Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> onAdsCreated)
        {
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString181());

                if (!adsCreated)
                {
                    adsCreated = true;
                    DebugLogger.LogInfoPortion(StringTable.GetString182());

                    var units = new DisplayRecord()
                    {
                        InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                        RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                        SplashUnitId = SDKConfig.AdmobSplashUnitId
                    };

                    InterstitialAdController2 interAd = null;
                    if (!string.IsNullOrEmpty(units.InterstitialUnitId))
                    {
                        interAd = new InterstitialAdController2();
                        interAd.Configure(units);
                        interAd.Initialize();
                        interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
                    }

                    RewardedAdController4 vose = null;
                    if (!string.IsNullOrEmpty(units.RewardedUnitId))
                    {
                        vose = new RewardedAdController4();
                        vose.Configure(units);
                        vose.Initialize();
                        vose.OnClosed += () => ForwardStatus(vose.GetStatus());
                    }

                    // The app-open slot is null here, as on every direct-build path.
                    onAdsCreated?.Invoke(null, interAd, vose);
                }
                return;
            }

            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetString183(), AdsEnabled));
                return;
            }

            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.GetString184());
                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobInterUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobVideoUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString185());
                return;
            }

            initStartTime = Time.realtimeSinceStartup;
            pendingCallback = onAdsCreated;

            MobileAds.Initialize(OnAdMobInitialized);
            initialized = true;
        }

        /// <summary>
        /// Consumes from the shared key each time, exactly like LogStoredCount.
        /// </summary>
        public static void LogStoredCountC()
        {
            int num = DailyUsageLimiter.Consume(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetString229(), num));
        }

        /// <summary>
        /// Divides by 1940; for example, 3880 gives 2.
        /// </summary>
        public static double ScaleByNineteenForty(double value)
        {
            return value / 1940d;
        }

        /// <summary>
        /// Divides by 90; for example, 180 gives 2 and 45 gives 0.5.
        /// </summary>
        public static double ScaleByNinety(double value)
        {
            return value / 90d;
        }

        /// <summary>
        /// Same flow and log strings (222 to 226) as RequestAllAdsOnce.
        /// </summary>
        public static void PrepareAllAds(Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> onAdsCreated)
        {
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString222());

                if (!adsCreated)
                {
                    adsCreated = true;
                    DebugLogger.LogInfoPortion(StringTable.GetString223());

                    var units = new DisplayRecord()
                    {
                        InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                        RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                        SplashUnitId = SDKConfig.AdmobSplashUnitId
                    };

                    InterstitialAdController2 interAd = null;
                    if (!string.IsNullOrEmpty(units.InterstitialUnitId))
                    {
                        interAd = new InterstitialAdController2();
                        interAd.Configure(units);
                        interAd.Initialize();
                        interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
                    }

                    RewardedAdController4 vose = null;
                    if (!string.IsNullOrEmpty(units.RewardedUnitId))
                    {
                        vose = new RewardedAdController4();
                        vose.Configure(units);
                        vose.Initialize();
                        vose.OnClosed += () => ForwardStatus(vose.GetStatus());
                    }

                    onAdsCreated?.Invoke(null, interAd, vose);
                }
                return;
            }

            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetString224(), AdsEnabled));
                return;
            }

            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.GetString225());
                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobInterUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobVideoUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString226());
                return;
            }

            // The stored time is used as the start stamp of the duration report in
            // OnAdMobInitialized.
            initStartTime = Time.realtimeSinceStartup;
            pendingCallback = onAdsCreated;

            MobileAds.Initialize(OnAdMobInitialized);
            initialized = true;
        }

        /// <summary>
        /// Uses the shared limiter key, so it always returns the same result as
        /// HasCachedInterstitial.
        /// </summary>
        public static bool HasCachedRewarded()
        {
            return DailyUsageLimiter.IsAvailable(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix);
        }

        /// <summary>
        /// Same behaviour as InitAppOpenAlt: there is no enabled or country check, and the
        /// controller is built and returned synchronously after Initialize is requested.
        /// </summary>
        public static void ShowAppOpen(Action<AppOpenAdController> onAppOpenCreated)
        {
            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString227());
                return;
            }

            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString204());
                return;
            }

            DebugLogger.LogInfoPortion(StringTable.GetString228());

            MobileAds.Initialize(LogInitializationStatus);

            initialized = true;

            var units = new DisplayRecord()
            {
                InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                SplashUnitId = SDKConfig.AdmobSplashUnitId
            };

            AppOpenAdController interAd = new AppOpenAdController();
            interAd.Configure(units);
            interAd.Initialize();

            onAppOpenCreated?.Invoke(interAd);
        }

        /// <summary>
        /// Public form of adsEnabled, which starts true. The request gates read it, and every
        /// config method with a show key writes it.
        /// </summary>
        public static bool AdsEnabled
        {
            get
            {
                return adsEnabled;
            }
            set
            {
                adsEnabled = value;
            }
        }

        /// <summary>
        /// Fixed at 9999 and readonly. All the timeout getters and the FormatValue comparisons use
        /// it.
        /// </summary>
        private static readonly double defaultTimeout = 9999d;
        /// <summary>
        /// Upper-cased, de-duplicated allow list that each config method replaces wholesale. It
        /// starts empty, and an empty list admits every country.
        /// </summary>
        private static List<string> countryList = new List<string>();
        /// <summary>
        /// Every assignment in this class sets this to true, and each Initialize call here is
        /// guarded by it being false. The first passing request or any app-open start therefore
        /// closes off all later SDK starts.
        /// </summary>
        private static bool initialized = false;
        /// <summary>
        /// Set only by the direct-build branch of the request methods, so that branch runs at most
        /// once. OnAdMobInitialized and the app-open methods leave it unchanged.
        /// </summary>
        private static bool adsCreated = false;
        /// <summary>
        /// Backing field for AdsEnabled, which defaults to allowing ads until a config or
        /// SetAdsEnabled says otherwise.
        /// </summary>
        private static bool adsEnabled = true;

        /// <summary>
        /// Behaves identically to FormatValueA.
        /// </summary>
        public static string FormatValueC(double a)
        {
            if (a.Equals(TimeoutSeconds))
            {
                return StringTable.GetString180();
            }
            return a.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Same flow as RequestAllAds, with messages from 204 to 208.
        /// </summary>
        public static void PrepareAllAdsWithLog(Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> onAdsCreated)
        {
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString204());

                if (!adsCreated)
                {
                    adsCreated = true;
                    DebugLogger.LogInfoPortion(StringTable.GetString205());

                    var units = new DisplayRecord()
                    {
                        InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                        RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                        SplashUnitId = SDKConfig.AdmobSplashUnitId
                    };

                    InterstitialAdController2 interAd = null;
                    if (!string.IsNullOrEmpty(units.InterstitialUnitId))
                    {
                        interAd = new InterstitialAdController2();
                        interAd.Configure(units);
                        interAd.Initialize();
                        interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
                    }

                    RewardedAdController4 vose = null;
                    if (!string.IsNullOrEmpty(units.RewardedUnitId))
                    {
                        vose = new RewardedAdController4();
                        vose.Configure(units);
                        vose.Initialize();
                        vose.OnClosed += () => ForwardStatus(vose.GetStatus());
                    }

                    // The callback runs synchronously with a null app-open slot.
                    onAdsCreated?.Invoke(null, interAd, vose);
                }
                return;
            }

            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetString206(), AdsEnabled));
                return;
            }

            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.GetString207());
                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobInterUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobVideoUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString208());
                return;
            }

            initStartTime = Time.realtimeSinceStartup;
            pendingCallback = onAdsCreated;

            MobileAds.Initialize(OnAdMobInitialized);
            initialized = true;
        }

        /// <summary>
        /// Same flow as RequestAllAds, with messages from 186 to 190.
        /// </summary>
        public static void EnsureAllAdsWithLog(Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> onAdsCreated)
        {
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString186());

                if (!adsCreated)
                {
                    adsCreated = true;
                    DebugLogger.LogInfoPortion(StringTable.GetString187());

                    var units = new DisplayRecord()
                    {
                        InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                        RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                        SplashUnitId = SDKConfig.AdmobSplashUnitId
                    };

                    InterstitialAdController2 interAd = null;
                    if (!string.IsNullOrEmpty(units.InterstitialUnitId))
                    {
                        interAd = new InterstitialAdController2();
                        interAd.Configure(units);
                        interAd.Initialize();
                        interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
                    }

                    RewardedAdController4 vose = null;
                    if (!string.IsNullOrEmpty(units.RewardedUnitId))
                    {
                        vose = new RewardedAdController4();
                        vose.Configure(units);
                        vose.Initialize();
                        vose.OnClosed += () => ForwardStatus(vose.GetStatus());
                    }

                    onAdsCreated?.Invoke(null, interAd, vose);
                }
                return;
            }

            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetString188(), AdsEnabled));
                return;
            }

            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.GetString189());
                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobInterUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobVideoUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString190());
                return;
            }

            initStartTime = Time.realtimeSinceStartup;
            pendingCallback = onAdsCreated;

            MobileAds.Initialize(OnAdMobInitialized);
            initialized = true;
        }

        /// <summary>
        /// Returns the shared defaultTimeout, 9999.
        /// </summary>
        public static double GetElapsedLimit()
        {
            return defaultTimeout;
        }

        /// <summary>
        /// Same flow as RequestAllAds, with messages from 204 to 208. Nothing here reloads
        /// controllers that were already built; after the single direct build, a call only logs the
        /// warning.
        /// </summary>
        public static void ReloadAllAds(Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> onAdsCreated)
        {
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString204());

                if (!adsCreated)
                {
                    adsCreated = true;
                    DebugLogger.LogInfoPortion(StringTable.GetString205());

                    var units = new DisplayRecord()
                    {
                        InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                        RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                        SplashUnitId = SDKConfig.AdmobSplashUnitId
                    };

                    InterstitialAdController2 interAd = null;
                    if (!string.IsNullOrEmpty(units.InterstitialUnitId))
                    {
                        interAd = new InterstitialAdController2();
                        interAd.Configure(units);
                        interAd.Initialize();
                        interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
                    }

                    RewardedAdController4 vose = null;
                    if (!string.IsNullOrEmpty(units.RewardedUnitId))
                    {
                        vose = new RewardedAdController4();
                        vose.Configure(units);
                        vose.Initialize();
                        vose.OnClosed += () => ForwardStatus(vose.GetStatus());
                    }

                    onAdsCreated?.Invoke(null, interAd, vose);
                }
                return;
            }

            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetString206(), AdsEnabled));
                return;
            }

            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.GetString207());
                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobInterUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobVideoUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString208());
                return;
            }

            initStartTime = Time.realtimeSinceStartup;
            pendingCallback = onAdsCreated;

            MobileAds.Initialize(OnAdMobInitialized);
            initialized = true;
        }

        /// <summary>
        /// Divides by -4759; for example, 9518 gives -2.
        /// </summary>
        public static double ScaleByNegativeFour(double value)
        {
            return value / -4759d;
        }

        /// <summary>
        /// Uses the shared limiter key, so it always returns the same result as
        /// HasCachedInterstitial.
        /// </summary>
        public static bool HasCachedBanner()
        {
            return DailyUsageLimiter.IsAvailable(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix);
        }

        /// <summary>
        /// Same flow as RequestAllAds, with messages from 186 to 190.
        /// </summary>
        public static void ReloadAllAdsWithLog(Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> onAdsCreated)
        {
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString186());

                if (!adsCreated)
                {
                    adsCreated = true;
                    DebugLogger.LogInfoPortion(StringTable.GetString187());

                    var units = new DisplayRecord()
                    {
                        InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                        RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                        SplashUnitId = SDKConfig.AdmobSplashUnitId
                    };

                    InterstitialAdController2 interAd = null;
                    if (!string.IsNullOrEmpty(units.InterstitialUnitId))
                    {
                        interAd = new InterstitialAdController2();
                        interAd.Configure(units);
                        interAd.Initialize();
                        interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
                    }

                    RewardedAdController4 vose = null;
                    if (!string.IsNullOrEmpty(units.RewardedUnitId))
                    {
                        vose = new RewardedAdController4();
                        vose.Configure(units);
                        vose.Initialize();
                        vose.OnClosed += () => ForwardStatus(vose.GetStatus());
                    }

                    onAdsCreated?.Invoke(null, interAd, vose);
                }
                return;
            }

            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetString188(), AdsEnabled));
                return;
            }

            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.GetString189());
                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobInterUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobVideoUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString190());
                return;
            }

            initStartTime = Time.realtimeSinceStartup;
            pendingCallback = onAdsCreated;

            MobileAds.Initialize(OnAdMobInitialized);
            initialized = true;
        }

        /// <summary>
        /// Same flow as RequestAllAds, with messages from 186 to 190.
        /// </summary>
        public static void EnsureAllAds(Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> onAdsCreated)
        {
            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString186());

                if (!adsCreated)
                {
                    adsCreated = true;
                    DebugLogger.LogInfoPortion(StringTable.GetString187());

                    var units = new DisplayRecord()
                    {
                        InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                        RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                        SplashUnitId = SDKConfig.AdmobSplashUnitId
                    };

                    InterstitialAdController2 interAd = null;
                    if (!string.IsNullOrEmpty(units.InterstitialUnitId))
                    {
                        interAd = new InterstitialAdController2();
                        interAd.Configure(units);
                        interAd.Initialize();
                        interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
                    }

                    RewardedAdController4 vose = null;
                    if (!string.IsNullOrEmpty(units.RewardedUnitId))
                    {
                        vose = new RewardedAdController4();
                        vose.Configure(units);
                        vose.Initialize();
                        vose.OnClosed += () => ForwardStatus(vose.GetStatus());
                    }

                    onAdsCreated?.Invoke(null, interAd, vose);
                }
                return;
            }

            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.GetString188(), AdsEnabled));
                return;
            }

            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.GetString189());
                return;
            }

            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobInterUnitId) && string.IsNullOrEmpty(SDKConfig.AdmobVideoUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString190());
                return;
            }

            initStartTime = Time.realtimeSinceStartup;
            pendingCallback = onAdsCreated;

            MobileAds.Initialize(OnAdMobInitialized);
            initialized = true;
        }

        /// <summary>
        /// Uses the shared limiter key, so it always returns the same result as
        /// HasCachedInterstitial.
        /// </summary>
        public static bool HasCachedSplash()
        {
            return DailyUsageLimiter.IsAvailable(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix);
        }

        /// <summary>
        /// Divides by -7488; for example, 14976 gives -2.
        /// </summary>
        public static double ScaleByNegativeSeven(double value)
        {
            return value / -7488d;
        }

        /// <summary>
        /// Uses the same keys, messages and Replace pair as ApplyRemoteConfigF.
        /// </summary>
        public static void ApplyRemoteConfigG(Dictionary<string, object> config)
        {
            if (config.TryGetValueByNormalizedAlias(StringTable.GetString191(), out var appId))
            {
                SDKConfig.AdmobAppId = appId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString192(), out var videoId))
            {
                SDKConfig.AdmobVideoUnitId = videoId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString193(), out var interId))
            {
                SDKConfig.AdmobInterUnitId = interId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString194(), out var limitValue))
            {
                var limit = limitValue.ToString();
                if (int.TryParse(limit, out var tt))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix, tt);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString195() + limit);
                }
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString196(), out var showValue))
            {
                AdsEnabled = showValue.ToString().Equals(StringTable.GetString197());
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString198(), out var countryValue))
            {
                countryList = countryValue.ToString().Replace(StringTable.GetString4(), StringTable.GetString10()).Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Same behaviour as InitAppOpenAlt, including the lack of an enabled or country check.
        /// </summary>
        public static void ShowAppOpenAlt(Action<AppOpenAdController> onAppOpenCreated)
        {
            if (string.IsNullOrEmpty(SDKConfig.AdmobSplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetString227());
                return;
            }

            if (initialized)
            {
                DebugLogger.LogWarningReport(StringTable.GetString204());
                return;
            }

            DebugLogger.LogInfoPortion(StringTable.GetString228());

            MobileAds.Initialize(LogInitializationStatus);

            initialized = true;

            var units = new DisplayRecord()
            {
                InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                SplashUnitId = SDKConfig.AdmobSplashUnitId
            };

            AppOpenAdController interAd = new AppOpenAdController();
            interAd.Configure(units);
            interAd.Initialize();

            onAppOpenCreated?.Invoke(interAd);
        }

        /// <summary>
        /// Uses the same keys and rules as ApplyRemoteConfig.
        /// </summary>
        public static void ApplyRemoteConfigE(Dictionary<string, object> config)
        {
            if (config.TryGetValueByNormalizedAlias(StringTable.GetString212(), out var appId))
            {
                SDKConfig.AdmobAppId = appId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString213(), out var videoId))
            {
                SDKConfig.AdmobVideoUnitId = videoId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString214(), out var interId))
            {
                SDKConfig.AdmobInterUnitId = interId.ToString();
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString215(), out var limitValue))
            {
                var limit = limitValue.ToString();
                if (int.TryParse(limit, out var tt))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix, tt);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString216() + limit);
                }
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString217(), out var showValue))
            {
                AdsEnabled = showValue.ToString().Equals(StringTable.GetString218());
            }

            if (config.TryGetValueByNormalizedAlias(StringTable.GetString219(), out var countryValue))
            {
                countryList = countryValue.ToString().Replace(StringTable.GetString220(), StringTable.GetString221()).Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// Reads the backing field directly, so it always matches AdsEnabled.
        /// </summary>
        public static bool IsAdsEnabledValue()
        {
            return adsEnabled;
        }

        /// <summary>
        /// Returns the shared defaultTimeout, 9999.
        /// </summary>
        public static double GetWaitBound()
        {
            return defaultTimeout;
        }

        /// <summary>
        /// Checks the country string from MobileData.FallbackTextB against the allow list and logs
        /// the outcome in each branch. With list US, CA, a country of ca passes and de fails.
        /// </summary>
        private static bool IsCountryAllowed()
        {
            string country = MobileData.FallbackTextB;
            // An empty list returns true before the country is upper-cased or compared, so the
            // country string is not used at all in that case.
            if (countryList.Count == 0)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString250());
                return true;
            }
            // The list entries were upper-cased the same way when parsed, so lowercase text on
            // either side still matches. Any other difference, such as a stray space, makes the
            // match fail.
            var upperCountry = country.ToUpper();
            if (countryList.Contains(upperCountry))
            {
                DebugLogger.LogInfoPortion(StringTable.GetString251() + upperCountry + StringTable.GetString252());
                return true;
            }

            DebugLogger.LogInfoPortion(StringTable.GetString251() + upperCountry + StringTable.GetString253());
            return false;
        }

        /// <summary>
        /// Uses the same keys and rules as ApplyLegacyConfig.
        /// </summary>
        public static void ApplyLegacyConfigE(Dictionary<string, object> a)
        {
            if (a.TryGetValueByNormalizedAlias(StringTable.GetString230(), out var appId))
            {
                SDKConfig.AdmobAppId = appId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString231(), out var videoId))
            {
                SDKConfig.AdmobVideoUnitId = videoId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString232(), out var interId))
            {
                SDKConfig.AdmobInterUnitId = interId.ToString();
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString233(), out var limitValue))
            {
                var limit = limitValue.ToString();
                if (int.TryParse(limit, out var tt))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.AdMob + ApiConstants.DailyLimitSuffix, tt);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString234() + limit);
                }
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString235(), out var showValue))
            {
                AdsEnabled = showValue.ToString().Equals(StringTable.GetString236());
            }

            if (a.TryGetValueByNormalizedAlias(StringTable.GetString237(), out var countryValue))
            {
                countryList = countryValue.ToString().Replace(StringTable.GetString238(), StringTable.GetString239()).Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.ToUpper()).Distinct().ToList();
            }
        }

        /// <summary>
        /// SDK handler used by the app-open methods. It only logs the adapter status map as JSON,
        /// and builds or reports nothing else.
        /// </summary>
        private static void LogInitializationStatus(InitializationStatus status)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString173() + JsonConvert.SerializeObject(status.getAdapterStatusMap()));
        }

        /// <summary>
        /// SDK handler used by the deferred request path. It logs adapter statuses, builds each
        /// controller whose unit id is set, passes all three to the stored callback (any of them
        /// may be null), clears the callback and reports the startup timing.
        /// </summary>
        private static void OnAdMobInitialized(InitializationStatus status)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString174() + JsonConvert.SerializeObject(status.getAdapterStatusMap()));

            // The ids are read now rather than at request time, so a config applied between the
            // request and SDK readiness is picked up here.
            var units = new DisplayRecord()
            {
                InterstitialUnitId = SDKConfig.AdmobInterUnitId,
                RewardedUnitId = SDKConfig.AdmobVideoUnitId,
                SplashUnitId = SDKConfig.AdmobSplashUnitId
            };

            // This is the only place that fills the app-open slot of the three-slot callback. It
            // is built only when a splash id exists.
            AppOpenAdController appOpenAd = null;
            if (!string.IsNullOrEmpty(units.SplashUnitId))
            {
                appOpenAd = new AppOpenAdController();
                appOpenAd.Configure(units);
                appOpenAd.Initialize();
            }

            InterstitialAdController2 interAd = null;
            if (!string.IsNullOrEmpty(units.InterstitialUnitId))
            {
                interAd = new InterstitialAdController2();
                interAd.Configure(units);
                interAd.Initialize();
                interAd.OnAdClosed += () => ForwardStatus(interAd.GetStatus());
            }

            RewardedAdController4 vose = null;
            if (!string.IsNullOrEmpty(units.RewardedUnitId))
            {
                vose = new RewardedAdController4();
                vose.Configure(units);
                vose.Initialize();
                vose.OnClosed += () => ForwardStatus(vose.GetStatus());
            }

            // The callback is cleared after the call, so it cannot run again and its captured
            // state is released. If the callback throws, the clear and the duration report below
            // are skipped.
            pendingCallback?.Invoke(appOpenAd, interAd, vose);
            pendingCallback = null;
            // Passes the stored start stamp and the current real time under the AdMob name. For
            // example, a request at 2.0 s and readiness at 3.5 s are reported as those two stamps,
            // a 1.5 s span.
            AnalyticsReporter.ReportDurationDelta(ApiConstants.AdMob, initStartTime, Time.realtimeSinceStartup);
        }
    }
}
