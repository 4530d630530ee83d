/*
 * Holds ad credentials, unit IDs and gating flags as static state, fills them from a remote config
 * dictionary, and uses them to start the ad SDK. Callers first set values through
 * ApplyRemoteConfig (or a twin of it) or through the setters. They then call one of the
 * initialization entry points, which checks the enabled flag, the country allow-list and four
 * credentials before calling VosacoAdSDK.Initialize. Its callback, HandleInitResult, builds the
 * rewarded and interstitial controllers, passes each to the caller and stores it. A daily usage
 * limiter under one shared key backs the readiness checks and the version logs, and the remote
 * config can change its threshold.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using AD.VosacoSDK;
using OPS.Obfuscator.Attribute;
using Strings;

namespace AdSdk
{
    /// <summary>
    /// A static class in practice, with no instance state. Every field is shared by all callers, so
    /// a value written by a config method or setter is seen by every later initialization call.
    /// </summary>
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class AdController2
    {
        /// <summary>
        /// The four credentials from here down to secretKey must all be non-empty, or the
        /// initialization entry points stop before the SDK is called.
        /// </summary>
        private static string appId;
        private static string appKey;
        private static string unitId;
        private static string secretKey;
        /// <summary>
        /// Copied into the DisplayRecord at SDK callback time. Its non-emptiness decides whether
        /// HandleInitResult creates the RewardAdController.
        /// </summary>
        private static string rewardedUnitId;
        /// <summary>
        /// Copied into the DisplayRecord at SDK callback time. Its non-emptiness decides whether
        /// HandleInitResult creates the RewardedAdController5.
        /// </summary>
        private static string interstitialUnitId;
        /// <summary>
        /// Replaced only after a successful SDK callback. A failed initialization leaves the
        /// previous controller, or null, in place.
        /// </summary>
        private static RewardedAdController5 rewardedAd;
        private static RewardAdController interstitialAd;
        /// <summary>
        /// Starts true, so the initialization entry points are not blocked by this flag until a
        /// config or setter turns it off.
        /// </summary>
        private static bool adsEnabled = true;
        /// <summary>
        /// Starts empty, and IsCountryAllowed treats an empty list as "allow every country".
        /// Entries are stored upper-cased and de-duplicated by the config methods.
        /// </summary>
        private static List<string> allowedCountries = new List<string>();

        /// <summary>
        /// Each of these properties reads and writes the same backing field as the matching Get/Set
        /// method. Both routes change the same shared state.
        /// </summary>
        public static string AppId { get => appId; set => appId = value; }
        public static string AppKey { get => appKey; set => appKey = value; }
        public static string UnitId { get => unitId; set => unitId = value; }
        public static string SecretKey { get => secretKey; set => secretKey = value; }
        public static string RewardedUnitId { get => rewardedUnitId; set => rewardedUnitId = value; }
        public static string InterstitialUnitId { get => interstitialUnitId; set => interstitialUnitId = value; }
        /// <summary>
        /// The setter replaces the stored controller without any cleanup of the one it displaces.
        /// HandleInitResult also writes here after creating a new controller.
        /// </summary>
        public static RewardedAdController5 RewardedAd { get => rewardedAd; set => rewardedAd = value; }
        public static RewardAdController InterstitialAd { get => interstitialAd; set => interstitialAd = value; }
        public static bool AdsEnabled { get => adsEnabled; set => adsEnabled = value; }

        /// <summary>
        /// Same effect as the AppId setter. It writes the shared field directly and does not
        /// validate; null or empty values are caught later by the initialization checks.
        /// </summary>
        public static void SetAppId(string value)
        {
            appId = value;
        }

        public static string GetAppId()
        {
            return appId;
        }

        public static string GetUnitId()
        {
            return unitId;
        }

        public static string GetInterstitialUnitId()
        {
            return interstitialUnitId;
        }

        /// <summary>
        /// Lets a caller replace the stored rewarded controller directly, bypassing
        /// HandleInitResult and its reset-handler wiring.
        /// </summary>
        public static void SetRewardedAdInstance(RewardedAdController5 instance)
        {
            rewardedAd = instance;
        }

        /// <summary>
        /// Setting false makes every initialization entry point log a warning and return before
        /// touching the SDK.
        /// </summary>
        public static void SetAdsEnabled(bool enabled)
        {
            adsEnabled = enabled;
        }

        public static bool IsAdsEnabled()
        {
            return adsEnabled;
        }

        /// <summary>
        /// Calls Consume on the limiter under the shared daily-limit key and writes the returned
        /// count into a formatted log line. The four methods that follow have the same body, so
        /// each call of any of them goes through Consume once.
        /// </summary>
        public static void LogVersionInfo()
        {
            int remaining = DailyUsageLimiter.Consume(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(string.Format(StringTable.Q5JLBAdG(), remaining));
        }

        public static void LogVersionInfoSecond()
        {
            int remaining = DailyUsageLimiter.Consume(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(string.Format(StringTable.Q5JLBAdG(), remaining));
        }

        public static void LogVersionInfoThird()
        {
            int remaining = DailyUsageLimiter.Consume(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(string.Format(StringTable.Q5JLBAdG(), remaining));
        }

        public static void LogVersionInfoFourth()
        {
            int remaining = DailyUsageLimiter.Consume(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(string.Format(StringTable.Q5JLBAdG(), remaining));
        }

        public static void LogVersionInfoAlt()
        {
            int remaining = DailyUsageLimiter.Consume(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(string.Format(StringTable.Q5JLBAdG(), remaining));
        }

        /// <summary>
        /// Reports whether the limiter still allows use under the shared daily-limit key. The four
        /// methods below run the identical check, so despite their names they cannot disagree.
        /// </summary>
        public static bool IsAdPlatformReady()
        {
            return DailyUsageLimiter.IsAvailable(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix);
        }

        public static bool IsAdPlatformAvailable()
        {
            return DailyUsageLimiter.IsAvailable(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix);
        }

        public static bool IsAdPlatformSupported()
        {
            return DailyUsageLimiter.IsAvailable(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix);
        }

        public static bool IsAdPlatformInitialized()
        {
            return DailyUsageLimiter.IsAvailable(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix);
        }

        public static bool IsAdPlatformEnabled()
        {
            return DailyUsageLimiter.IsAvailable(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix);
        }

        /// <summary>
        /// Gate used by the initialization entry points. The country code comes from
        /// MobileData.FallbackTextB and is only read when the allow-list is non-empty, so an empty
        /// list returns true even if that code is null.
        /// </summary>
        private static bool IsCountryAllowed()
        {
            string countryCode = MobileData.FallbackTextB;
            // Empty list means no restriction. This is the default state and also the result of a
            // config value whose entries are all blank.
            if (allowedCountries.Count == 0)
            {
                DebugLogger.LogInfoPortion(StringTable.bhYhX9Oq());
                return true;
            }
            // Upper-casing matches the config methods, which upper-case every stored entry, so
            // "us" and "US" compare equal. A null code here would throw.
            string upperCode = countryCode.ToUpper();
            // Exact, case-sensitive List.Contains. A code with stray spaces, for example " US",
            // would not match "US" and the country would be refused.
            if (allowedCountries.Contains(upperCode))
            {
                DebugLogger.LogInfoPortion(StringTable.Z6WHNdD9() + upperCode + StringTable.GetString252());
                return true;
            }
            DebugLogger.LogInfoPortion(StringTable.Z6WHNdD9() + upperCode + StringTable.GetString253());
            return false;
        }

        /// <summary>
        /// Applies one fixed regex replacement to each incoming config string before it is stored
        /// or parsed. A null value would make Regex.Replace throw ArgumentNullException.
        /// </summary>
        private static string NormalizeValue(string value)
        {
            return Regex.Replace(value, StringTable.LYD7oOZM(), StringTable.GetString10());
        }

        /// <summary>
        /// Hands a controller's status record to TextBlock.ForwardSource. HandleInitResult wires
        /// this to each controller's reset event.
        /// </summary>
        private static void ForwardStatus(TextRecord record)
        {
            TextBlock.ForwardSource(record);
        }

        /// <summary>
        /// Builds one text line by joining fixed label strings with all six stored values,
        /// SecretKey included. A null field adds nothing to the line, because string concatenation
        /// treats null as empty.
        /// </summary>
        public static string BuildConfigSummary()
        {
            return StringTable.Vgy8IYQz() + UnitId + StringTable.ugiE_kO6() + AppKey + StringTable.XBTQv0xf() + SecretKey + StringTable.Ci6iAPmf() + AppId + StringTable.fPoaVuUu() + RewardedUnitId + StringTable.rCIfI2vA() + InterstitialUnitId;
        }

        /// <summary>
        /// Same labels and order as BuildConfigSummary, so it returns an identical string.
        /// </summary>
        public static string BuildConfigFull()
        {
            return StringTable.Vgy8IYQz() + UnitId + StringTable.ugiE_kO6() + AppKey + StringTable.XBTQv0xf() + SecretKey + StringTable.Ci6iAPmf() + AppId + StringTable.fPoaVuUu() + RewardedUnitId + StringTable.rCIfI2vA() + InterstitialUnitId;
        }

        /// <summary>
        /// Same labels and order as BuildConfigSummary, so it returns an identical string.
        /// </summary>
        public static string BuildConfigPrefix()
        {
            return StringTable.Vgy8IYQz() + UnitId + StringTable.ugiE_kO6() + AppKey + StringTable.XBTQv0xf() + SecretKey + StringTable.Ci6iAPmf() + AppId + StringTable.fPoaVuUu() + RewardedUnitId + StringTable.rCIfI2vA() + InterstitialUnitId;
        }

        /// <summary>
        /// Same six values in the same order as BuildConfigSummary, but joined with a different set
        /// of label strings.
        /// </summary>
        public static string BuildConfigLine()
        {
            return StringTable.rrxO6shv() + UnitId + StringTable.qK1XUptr() + AppKey + StringTable.VpnR2lUj() + SecretKey + StringTable.czb() + AppId + StringTable.gV_EgGuH() + RewardedUnitId + StringTable.UWCB_utg() + InterstitialUnitId;
        }

        /// <summary>
        /// Identical to BuildConfigLine.
        /// </summary>
        public static string BuildConfigText()
        {
            return StringTable.rrxO6shv() + UnitId + StringTable.qK1XUptr() + AppKey + StringTable.VpnR2lUj() + SecretKey + StringTable.czb() + AppId + StringTable.gV_EgGuH() + RewardedUnitId + StringTable.UWCB_utg() + InterstitialUnitId;
        }

        /// <summary>
        /// Same six values in the same order, joined with a third set of label strings. The next
        /// three methods repeat this exact body.
        /// </summary>
        public static string BuildConfigBlock()
        {
            return StringTable.rQaC0jaX() + UnitId + StringTable.nWED_zbb() + AppKey + StringTable.qn_UBLmY() + SecretKey + StringTable.aGXa5m40() + AppId + StringTable.oZEeTdy3() + RewardedUnitId + StringTable.QtGjemK3() + InterstitialUnitId;
        }

        /// <summary>
        /// Identical to BuildConfigBlock.
        /// </summary>
        public static string BuildConfigSummaryAlt()
        {
            return StringTable.rQaC0jaX() + UnitId + StringTable.nWED_zbb() + AppKey + StringTable.qn_UBLmY() + SecretKey + StringTable.aGXa5m40() + AppId + StringTable.oZEeTdy3() + RewardedUnitId + StringTable.QtGjemK3() + InterstitialUnitId;
        }

        /// <summary>
        /// Identical to BuildConfigBlock.
        /// </summary>
        public static string BuildConfigSummaryLong()
        {
            return StringTable.rQaC0jaX() + UnitId + StringTable.nWED_zbb() + AppKey + StringTable.qn_UBLmY() + SecretKey + StringTable.aGXa5m40() + AppId + StringTable.oZEeTdy3() + RewardedUnitId + StringTable.QtGjemK3() + InterstitialUnitId;
        }

        /// <summary>
        /// Identical to BuildConfigBlock.
        /// </summary>
        public static string BuildConfigSummaryShort()
        {
            return StringTable.rQaC0jaX() + UnitId + StringTable.nWED_zbb() + AppKey + StringTable.qn_UBLmY() + SecretKey + StringTable.aGXa5m40() + AppId + StringTable.oZEeTdy3() + RewardedUnitId + StringTable.QtGjemK3() + InterstitialUnitId;
        }

        /// <summary>
        /// Same six values in the same order, joined with a fourth set of label strings.
        /// </summary>
        public static string BuildConfigEncoded()
        {
            return StringTable.kUgQMN2o() + UnitId + StringTable.ZqHfXvEj() + AppKey + StringTable.Jv42wtct() + SecretKey + StringTable.qsx1OaTf() + AppId + StringTable.JoE3t5wB() + RewardedUnitId + StringTable.czc() + InterstitialUnitId;
        }

        /// <summary>
        /// Updates shared state only for keys found in config. Keys are looked up through
        /// TryGetValueByNormalizedAlias, and an absent key leaves its previous value. Values are
        /// turned into strings with ToString, so a present key with a null value would throw. The
        /// two methods that follow have the same body.
        /// </summary>
        public static void ApplyRemoteConfig(Dictionary<string, object> config)
        {
            object value;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString191(), out value))
            {
                // Each string credential is passed through NormalizeValue before storing, so what
                // the initialization checks see is the normalized text. If normalization removes
                // every character, the stored value is empty and initialization stops on that
                // check.
                UnitId = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.aKiSnD0j(), out value))
            {
                SecretKey = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.M5udQbPt(), out value))
            {
                AppId = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.d4G4KgtN(), out value))
            {
                AppKey = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable._dxYEAC9(), out value))
            {
                RewardedUnitId = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.atscppMG(), out value))
            {
                InterstitialUnitId = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString194(), out value))
            {
                // The limit is normalized before parsing. An int.TryParse failure logs the text
                // and keeps the limiter's current threshold rather than resetting it.
                string limitText = NormalizeValue(value.ToString());
                int limit;
                if (int.TryParse(limitText, out limit))
                {
                    // Example: a config value of "5" reaches SetThreshold as 5 under the same key
                    // that the readiness checks and version logs use.
                    DailyUsageLimiter.SetThreshold(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix, limit);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString195() + limitText);
                }
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString196(), out value))
            {
                // Ordinal, case-sensitive string equality against one table string. Any other
                // text, including a different casing, sets AdsEnabled to false. The value is not
                // passed through NormalizeValue here.
                AdsEnabled = value.ToString().Equals(StringTable.GetString197());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString198(), out value))
            {
                // Replaces the whole list rather than merging. The text is split on ASCII and
                // full-width commas and semicolons, empty pieces are dropped, and entries are
                // upper-cased and de-duplicated. For example, "us;US，jp" becomes ["US", "JP"]. A
                // value made only of separators gives an empty list, which reopens every country.
                allowedCountries = value.ToString()
                    .Replace(StringTable.GetString4(), StringTable.GetString10())
                    .Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(country => country.ToUpper())
                    .Distinct()
                    .ToList();
            }
        }

        /// <summary>
        /// Same body as ApplyRemoteConfig, so it has the same key lookups, normalization, threshold
        /// handling and list replacement.
        /// </summary>
        public static void ApplyRemoteConfigAlt(Dictionary<string, object> config)
        {
            object value;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString191(), out value))
            {
                UnitId = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.aKiSnD0j(), out value))
            {
                SecretKey = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.M5udQbPt(), out value))
            {
                AppId = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.d4G4KgtN(), out value))
            {
                AppKey = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable._dxYEAC9(), out value))
            {
                RewardedUnitId = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.atscppMG(), out value))
            {
                InterstitialUnitId = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString194(), out value))
            {
                // Same parse-or-log threshold handling as in ApplyRemoteConfig.
                string limitText = NormalizeValue(value.ToString());
                int limit;
                if (int.TryParse(limitText, out limit))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix, limit);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString195() + limitText);
                }
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString196(), out value))
            {
                AdsEnabled = value.ToString().Equals(StringTable.GetString197());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString198(), out value))
            {
                // Same split, upper-case and de-duplicate steps as in ApplyRemoteConfig. The
                // result replaces the stored list.
                allowedCountries = value.ToString()
                    .Replace(StringTable.GetString4(), StringTable.GetString10())
                    .Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(country => country.ToUpper())
                    .Distinct()
                    .ToList();
            }
        }

        /// <summary>
        /// Same body as ApplyRemoteConfig.
        /// </summary>
        public static void ApplyRemoteConfigCopy(Dictionary<string, object> config)
        {
            object value;
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString191(), out value))
            {
                UnitId = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.aKiSnD0j(), out value))
            {
                SecretKey = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.M5udQbPt(), out value))
            {
                AppId = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.d4G4KgtN(), out value))
            {
                AppKey = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable._dxYEAC9(), out value))
            {
                RewardedUnitId = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.atscppMG(), out value))
            {
                InterstitialUnitId = NormalizeValue(value.ToString());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString194(), out value))
            {
                // Same parse-or-log threshold handling as in ApplyRemoteConfig.
                string limitText = NormalizeValue(value.ToString());
                int limit;
                if (int.TryParse(limitText, out limit))
                {
                    DailyUsageLimiter.SetThreshold(ApiConstants.Vosaco + ApiConstants.DailyLimitSuffix, limit);
                }
                else
                {
                    DebugLogger.LogInfoPortion(StringTable.GetString195() + limitText);
                }
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString196(), out value))
            {
                AdsEnabled = value.ToString().Equals(StringTable.GetString197());
            }
            if (KeyMatchExtensions.TryGetValueByNormalizedAlias(config, StringTable.GetString198(), out value))
            {
                // Same list rebuild as in ApplyRemoteConfig.
                allowedCountries = value.ToString()
                    .Replace(StringTable.GetString4(), StringTable.GetString10())
                    .Split(new char[] { ',', ';', '，', '；' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(country => country.ToUpper())
                    .Distinct()
                    .ToList();
            }
        }

        /// <summary>
        /// Runs as the SDK Initialize callback. On failure it only logs, and the stored controllers
        /// stay as they were. On success it reads the unit IDs as they are at callback time, not at
        /// the time of the initialization call. Both controllers are then configured from one
        /// shared DisplayRecord.
        /// </summary>
        private static void HandleInitResult(bool success, string message, Action<RewardedAdController5> onRewardedAdCreated, Action<RewardAdController> onInterstitialAdCreated)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.OrzfAQaE(), success, message));
            if (!success)
            {
                return;
            }
            // One record instance is passed to both Configure calls, holding both unit IDs, so
            // each controller receives the full pair.
            DisplayRecord record = new DisplayRecord { InterstitialUnitId = AdController2.InterstitialUnitId, RewardedUnitId = AdController2.RewardedUnitId };
            // The RewardedAdController5 is created only when InterstitialUnitId is non-empty. With
            // it empty, only the warning is logged and RewardedAd keeps its old value.
            if (!string.IsNullOrEmpty(InterstitialUnitId))
            {
                RewardedAdController5 rewarded = new RewardedAdController5();
                // Configure runs before Initialize, so the controller already has its unit IDs
                // when it initializes.
                rewarded.Configure(record);
                rewarded.Initialize();
                // The caller's callback runs before the reset handler is attached and before
                // RewardedAd is updated. Code inside the callback therefore still sees the
                // previous static value.
                onRewardedAdCreated?.Invoke(rewarded);
                // The lambda captures this controller, so each reset forwards its current status
                // through ForwardStatus.
                rewarded.OnAdReset += () => ForwardStatus(rewarded.GetStatus());
                RewardedAd = rewarded;
            }
            else
            {
                DebugLogger.LogWarningReport(StringTable.AbtC36f0());
            }
            // The RewardAdController is created only when RewardedUnitId is non-empty. This check
            // is independent of the one above, so either controller, both, or neither may be
            // created.
            if (!string.IsNullOrEmpty(RewardedUnitId))
            {
                RewardAdController interstitial = new RewardAdController();
                interstitial.Configure(record);
                interstitial.Initialize();
                // As with the rewarded controller, the callback runs before the ResetRequested
                // handler is attached and before InterstitialAd is assigned.
                onInterstitialAdCreated?.Invoke(interstitial);
                interstitial.ResetRequested += () => ForwardStatus(interstitial.GetStatus());
                InterstitialAd = interstitial;
                // Returns early so the missing-ID warning below is logged only when this
                // controller was not created.
                return;
            }
            DebugLogger.LogWarningReport(StringTable.cyz());
        }

        /// <summary>
        /// The checks run in a fixed order: enabled flag, country, AppId, AppKey, UnitId,
        /// SecretKey. The first failure logs its own warning and returns, so at most one warning is
        /// logged per call. The two unit IDs used by HandleInitResult are not required here. The
        /// three methods that follow have the same body.
        /// </summary>
        public static void ShowAds(Action<RewardedAdController5> onRewardedAdCreated, Action<RewardAdController> onInterstitialAdCreated)
        {
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.rAgez6u6(), AdsEnabled));
                return;
            }
            // Runs after the enabled check, so when ads are disabled the country is never read and
            // no country log is written.
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.txBilGG0());
                return;
            }
            if (string.IsNullOrEmpty(AppId))
            {
                DebugLogger.LogWarningReport(StringTable.csZDFThp());
                return;
            }
            if (string.IsNullOrEmpty(AppKey))
            {
                DebugLogger.LogWarningReport(StringTable._A4dEaip());
                return;
            }
            if (string.IsNullOrEmpty(UnitId))
            {
                DebugLogger.LogWarningReport(StringTable.MQptLGLs());
                return;
            }
            if (string.IsNullOrEmpty(SecretKey))
            {
                DebugLogger.LogWarningReport(StringTable.qXNdjn9d());
                return;
            }
            // Only the four credentials go to the SDK. The caller's two callbacks are kept in the
            // lambda and reach HandleInitResult when the SDK reports back.
            VosacoAdSDK.Initialize(AppId, AppKey, SecretKey, UnitId, (success, message) => HandleInitResult(success, message, onRewardedAdCreated, onInterstitialAdCreated));
        }

        /// <summary>
        /// Same checks, order and messages as ShowAds.
        /// </summary>
        public static void ShowAdsAlt(Action<RewardedAdController5> onRewardedAdCreated, Action<RewardAdController> onInterstitialAdCreated)
        {
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.rAgez6u6(), AdsEnabled));
                return;
            }
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.txBilGG0());
                return;
            }
            if (string.IsNullOrEmpty(AppId))
            {
                DebugLogger.LogWarningReport(StringTable.csZDFThp());
                return;
            }
            if (string.IsNullOrEmpty(AppKey))
            {
                DebugLogger.LogWarningReport(StringTable._A4dEaip());
                return;
            }
            if (string.IsNullOrEmpty(UnitId))
            {
                DebugLogger.LogWarningReport(StringTable.MQptLGLs());
                return;
            }
            if (string.IsNullOrEmpty(SecretKey))
            {
                DebugLogger.LogWarningReport(StringTable.qXNdjn9d());
                return;
            }
            // Same SDK call and callback routing as ShowAds.
            VosacoAdSDK.Initialize(AppId, AppKey, SecretKey, UnitId, (success, message) => HandleInitResult(success, message, onRewardedAdCreated, onInterstitialAdCreated));
        }

        /// <summary>
        /// Same checks, order and messages as ShowAds.
        /// </summary>
        public static void StartAdInitialization(Action<RewardedAdController5> onRewardedAdCreated, Action<RewardAdController> onInterstitialAdCreated)
        {
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.rAgez6u6(), AdsEnabled));
                return;
            }
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.txBilGG0());
                return;
            }
            if (string.IsNullOrEmpty(AppId))
            {
                DebugLogger.LogWarningReport(StringTable.csZDFThp());
                return;
            }
            if (string.IsNullOrEmpty(AppKey))
            {
                DebugLogger.LogWarningReport(StringTable._A4dEaip());
                return;
            }
            if (string.IsNullOrEmpty(UnitId))
            {
                DebugLogger.LogWarningReport(StringTable.MQptLGLs());
                return;
            }
            if (string.IsNullOrEmpty(SecretKey))
            {
                DebugLogger.LogWarningReport(StringTable.qXNdjn9d());
                return;
            }
            // Same SDK call and callback routing as ShowAds.
            VosacoAdSDK.Initialize(AppId, AppKey, SecretKey, UnitId, (success, message) => HandleInitResult(success, message, onRewardedAdCreated, onInterstitialAdCreated));
        }

        /// <summary>
        /// Same checks, order and messages as ShowAds.
        /// </summary>
        public static void InitializeAdsWithCallbacks(Action<RewardedAdController5> onRewardedAdCreated, Action<RewardAdController> onInterstitialAdCreated)
        {
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.rAgez6u6(), AdsEnabled));
                return;
            }
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.txBilGG0());
                return;
            }
            if (string.IsNullOrEmpty(AppId))
            {
                DebugLogger.LogWarningReport(StringTable.csZDFThp());
                return;
            }
            if (string.IsNullOrEmpty(AppKey))
            {
                DebugLogger.LogWarningReport(StringTable._A4dEaip());
                return;
            }
            if (string.IsNullOrEmpty(UnitId))
            {
                DebugLogger.LogWarningReport(StringTable.MQptLGLs());
                return;
            }
            if (string.IsNullOrEmpty(SecretKey))
            {
                DebugLogger.LogWarningReport(StringTable.qXNdjn9d());
                return;
            }
            // Same SDK call and callback routing as ShowAds.
            VosacoAdSDK.Initialize(AppId, AppKey, SecretKey, UnitId, (success, message) => HandleInitResult(success, message, onRewardedAdCreated, onInterstitialAdCreated));
        }

        /// <summary>
        /// Same checks in the same order as ShowAds, but each failure logs a message from a
        /// different set of table strings. The two methods that follow share this exact body.
        /// </summary>
        public static void InitializeAds(Action<RewardedAdController5> onRewardedAdCreated, Action<RewardAdController> onInterstitialAdCreated)
        {
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.czd(), AdsEnabled));
                return;
            }
            // The country gate here also goes through IsCountryAllowed, so allow-list behavior
            // matches the other entry points.
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.SPYntCW8());
                return;
            }
            if (string.IsNullOrEmpty(AppId))
            {
                DebugLogger.LogWarningReport(StringTable.nCxIuMIq());
                return;
            }
            if (string.IsNullOrEmpty(AppKey))
            {
                DebugLogger.LogWarningReport(StringTable.au7QpoW3());
                return;
            }
            if (string.IsNullOrEmpty(UnitId))
            {
                DebugLogger.LogWarningReport(StringTable.zQGWc_de());
                return;
            }
            if (string.IsNullOrEmpty(SecretKey))
            {
                DebugLogger.LogWarningReport(StringTable.R8lANk5D());
                return;
            }
            // Same SDK call and callback routing as ShowAds.
            VosacoAdSDK.Initialize(AppId, AppKey, SecretKey, UnitId, (success, message) => HandleInitResult(success, message, onRewardedAdCreated, onInterstitialAdCreated));
        }

        /// <summary>
        /// Same body as InitializeAds.
        /// </summary>
        public static void InitializeAdsAlt(Action<RewardedAdController5> onRewardedAdCreated, Action<RewardAdController> onInterstitialAdCreated)
        {
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.czd(), AdsEnabled));
                return;
            }
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.SPYntCW8());
                return;
            }
            if (string.IsNullOrEmpty(AppId))
            {
                DebugLogger.LogWarningReport(StringTable.nCxIuMIq());
                return;
            }
            if (string.IsNullOrEmpty(AppKey))
            {
                DebugLogger.LogWarningReport(StringTable.au7QpoW3());
                return;
            }
            if (string.IsNullOrEmpty(UnitId))
            {
                DebugLogger.LogWarningReport(StringTable.zQGWc_de());
                return;
            }
            if (string.IsNullOrEmpty(SecretKey))
            {
                DebugLogger.LogWarningReport(StringTable.R8lANk5D());
                return;
            }
            // Same SDK call and callback routing as ShowAds.
            VosacoAdSDK.Initialize(AppId, AppKey, SecretKey, UnitId, (success, message) => HandleInitResult(success, message, onRewardedAdCreated, onInterstitialAdCreated));
        }

        /// <summary>
        /// Same body as InitializeAds. It reads the current static fields; it does not load
        /// settings itself.
        /// </summary>
        public static void InitializeAdsFromSettings(Action<RewardedAdController5> onRewardedAdCreated, Action<RewardAdController> onInterstitialAdCreated)
        {
            if (!AdsEnabled)
            {
                DebugLogger.LogWarningReport(string.Format(StringTable.czd(), AdsEnabled));
                return;
            }
            if (!IsCountryAllowed())
            {
                DebugLogger.LogWarningReport(StringTable.SPYntCW8());
                return;
            }
            if (string.IsNullOrEmpty(AppId))
            {
                DebugLogger.LogWarningReport(StringTable.nCxIuMIq());
                return;
            }
            if (string.IsNullOrEmpty(AppKey))
            {
                DebugLogger.LogWarningReport(StringTable.au7QpoW3());
                return;
            }
            if (string.IsNullOrEmpty(UnitId))
            {
                DebugLogger.LogWarningReport(StringTable.zQGWc_de());
                return;
            }
            if (string.IsNullOrEmpty(SecretKey))
            {
                DebugLogger.LogWarningReport(StringTable.R8lANk5D());
                return;
            }
            // Same SDK call and callback routing as ShowAds.
            VosacoAdSDK.Initialize(AppId, AppKey, SecretKey, UnitId, (success, message) => HandleInitResult(success, message, onRewardedAdCreated, onInterstitialAdCreated));
        }
    }
}
