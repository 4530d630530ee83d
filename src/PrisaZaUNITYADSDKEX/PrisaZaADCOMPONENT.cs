/*
 * Collects ad controllers into three lists on one shared cache instance, and handles result codes
 * by logging them, dropping any pending refresh timer and then calling InitializeSdkOnce. Two of
 * the add methods have identical bodies, and FeedTextItem covers only the app-open case. A layout
 * refresh starts the timeout timer, which the code-handling methods later cancel.
 */
using UnityEngine;
using System.Collections.Generic;

namespace AdSdk
{
    public partial class PrisaZaADCOMPONENT : MonoBehaviour
    {
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Callers share this one instance, so every registration accumulates in the same
            /// lists.
            /// </summary>
            public static readonly DelegateCache Instance = new DelegateCache();
            /// <summary>
            /// Each non-null controller goes into its own list and nulls are skipped, so a caller
            /// can pass only the kinds it has. Nothing checks for duplicates, so the same
            /// controller passed twice is stored twice.
            /// </summary>
            internal void RegisterTextShapeSprite(AppOpenAdController appOpenAd, InterstitialAdController2 interstitialAd, RewardedAdController4 rewardedAd)
            {
                if (appOpenAd != null)
                {
                    appOpenAdapters.Add(appOpenAd);
                }
                if (interstitialAd != null)
                {
                    interstitialAds.Add(interstitialAd);
                }
                if (rewardedAd != null)
                {
                    rewardedAds.Add(rewardedAd);
                }
            }
            internal void LogAndCancelPending(int code)
            {
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.jrBlgWSy(), code));
                // The timer is cancelled and then set to null, so a later call will not cancel it
                // again. When no timer is pending, only the log and InitializeSdkOnce run.
                if (refreshTimer != null)
                {
                    refreshTimer.Cancel();
                    refreshTimer = null;
                }
                InitializeSdkOnce();
            }
            internal void OnLayoutRefresh(SdkOptions options)
            {
                // The options argument is not read.
                SetupTimeoutTimer();
            }
            internal void FeedTextItem(AppOpenAdController appOpenAd)
            {
                if (appOpenAd != null)
                {
                    appOpenAdapters.Add(appOpenAd);
                }
            }
            internal void AnnounceAndCancelPending(int code)
            {
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.S4WPpCII(), code));
                if (refreshTimer != null)
                {
                    refreshTimer.Cancel();
                    refreshTimer = null;
                }
                InitializeSdkOnce();
            }
            internal void UniteShapesAndSprites(List<IPaymentSession> interstitials, List<IPaymentProcessor> rewardeds)
            {
                // AddRange throws on a null list. If interstitials is null, rewardedAds is left
                // unchanged too.
                interstitialAds.AddRange(interstitials);
                rewardedAds.AddRange(rewardeds);
            }
            internal void AppendTextShapeSprite(AppOpenAdController appOpenAd, InterstitialAdController2 interstitialAd, RewardedAdController4 rewardedAd)
            {
                if (appOpenAd != null)
                {
                    appOpenAdapters.Add(appOpenAd);
                }
                if (interstitialAd != null)
                {
                    interstitialAds.Add(interstitialAd);
                }
                if (rewardedAd != null)
                {
                    rewardedAds.Add(rewardedAd);
                }
            }
        }
    }
}
