/*
 * Carries one ad unit identifier per format plus a score, and offers four methods that each build
 * the same text from one localized template.
 */
using System;

namespace AdSdk
{
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [global::OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class DisplayRecord
    {
        public string SplashUnitId;

        public string BannerUnitId;

        public string InterstitialUnitId;

        public string RewardedUnitId;

        public float Score;

        /// <summary>
        /// Fills template slots 0 to 4 with the splash, banner, interstitial and rewarded IDs and
        /// then Score; without a format provider the float is written in the current culture.
        /// </summary>
        public string Describe() => string.Format(Localization.Strings2.WE5rZTT0(), SplashUnitId, BannerUnitId, InterstitialUnitId, RewardedUnitId, Score);
        public string Summarize() => string.Format(Localization.Strings2.WE5rZTT0(), SplashUnitId, BannerUnitId, InterstitialUnitId, RewardedUnitId, Score);
        public string ToDisplayText() => string.Format(Localization.Strings2.WE5rZTT0(), SplashUnitId, BannerUnitId, InterstitialUnitId, RewardedUnitId, Score);
        public string Render() => string.Format(Localization.Strings2.WE5rZTT0(), SplashUnitId, BannerUnitId, InterstitialUnitId, RewardedUnitId, Score);
    }
}
