/*
 * Runs bid auctions over the static adapter lists and then shows, checks or reports the winner.
 * Each Select method reads every adapter's bid through GetAmount and logs it. In one pass it keeps
 * the highest bid and the next distinct lower one. For most lists it then reports the loaded
 * statuses through ReportAuctionWinner and passes winner and runner-up prices, wrapped in a
 * Measurement, to NotifyNetworksOfWinner. The public entry points start a fresh selection on every
 * call, so even a fill check runs the auction with all its logging and reporting. The lists are
 * filled by DelegateCache callbacks handed to SDK startup routines, and EnsureInitialized creates
 * the persistent host object once.
 */
using OPS.Obfuscator.Attribute;
using UnityEngine;

namespace AdSdk
{
    public partial class PrisaZaADCOMPONENT : MonoBehaviour
    {
        /// <summary>
        /// Picks the top bidder in appOpenAdapters, with the runner-up tracked from a floor of 0.
        /// It returns null on an empty list and returns the single entry after only a report.
        /// Otherwise it returns the highest bidder after logging, reporting and notifying. Example
        /// with bids 3, 5, 4: 5 at index 1 displaces 3, which becomes runner-up; then 4 beats the
        /// runner-up 3, so the result is winner 5 at index 1 and runner-up 4 at index 2.
        /// </summary>
        private static IPaymentCanceller SelectBannerByHighFloor()
        {
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.BannerCountFormat(), appOpenAdapters.Count));
            if (appOpenAdapters.Count <= 0)
                return null;

            // Collects the status of every adapter, losers included, in list order, so the report
            // sees the whole field.
            var loadedBanners = new System.Collections.Generic.List<TextRecord>();
            var largetstFirstBanner = appOpenAdapters[0].GetStatus();
            loadedBanners.Add(largetstFirstBanner);

            // With one adapter no bid is read and no Measurement or network notification is
            // produced; only the report runs.
            if (appOpenAdapters.Count == 1)
            {
                ReportAuctionWinner(loadedBanners, largetstFirstBanner);
                return appOpenAdapters[0];
            }

            int indexLargestFirst = 0;
            double lagestFirst = appOpenAdapters[indexLargestFirst].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.BannerBidFormat(), appOpenAdapters[0].GetReference(), appOpenAdapters[indexLargestFirst].GetStatus().Title,
                        appOpenAdapters[indexLargestFirst].GetStatus().Header, lagestFirst));

            // The runner-up starts at 0 with index 0. If no later bid displaces it, the
            // Measurement pairs 0 with adapter 0's header, which is the winner's own header when
            // adapter 0 leads. Example with bids 5, -1: -1 fails both tests, so the runner-up
            // stays 0 at index 0.
            double largestEcpmSoFar = 0;
            int indexLargestEcpmSecond = 0;
            for (int i = 1; i < appOpenAdapters.Count; i++)
            {
                double curEcpm = appOpenAdapters[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.BannerBidFormat(), appOpenAdapters[i].GetReference(), appOpenAdapters[i].GetStatus().Title, appOpenAdapters[i].GetStatus().Header,
                            curEcpm));
                // The comparison is strict, so a tie with the leader keeps the earlier adapter as
                // winner. The displaced leader becomes runner-up because it already topped every
                // earlier bid.
                if (curEcpm > lagestFirst)
                {
                    largestEcpmSoFar = lagestFirst;
                    indexLargestEcpmSecond = indexLargestFirst;
                    indexLargestFirst = i;
                    lagestFirst = curEcpm;
                }
                else if (curEcpm > largestEcpmSoFar && !curEcpm.Equals(lagestFirst))
                {
                    // A bid equal to the leader never lands here because of the Equals test. With
                    // bids 5, 5 the runner-up keeps its start value rather than 5.
                    largestEcpmSoFar = curEcpm;
                    indexLargestEcpmSecond = i;
                }

                // The status is appended whatever the comparison outcome, so the report list
                // mirrors the adapter order.
                loadedBanners.Add(appOpenAdapters[i].GetStatus());
            }

            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.BannerWinnerFormat(),
                appOpenAdapters[indexLargestFirst].GetReference(),
                appOpenAdapters[indexLargestFirst].GetStatus().Title,
                appOpenAdapters[indexLargestFirst].GetStatus().Header, lagestFirst));

            var extrasExtracted = appOpenAdapters[indexLargestFirst].GetStatus();
            // Reporting happens before the Measurement is built, so the bid report goes out even
            // if the later notification fails.
            ReportAuctionWinner(loadedBanners, extrasExtracted);

            // Packs the winner's price and header together with the runner-up's price and header.
            // The runner-up header comes from whatever index the loop last recorded.
            var extrasInBanner = new Measurement(lagestFirst, appOpenAdapters[indexLargestFirst].GetStatus().Header, largestEcpmSoFar, appOpenAdapters[indexLargestEcpmSecond].GetStatus().Header);
            DebugLogger.LogInfoPortion(Strings.StringTable.BannerExtrasPrefix() + extrasInBanner.FormatDense() + Strings.StringTable.ExtrasSuffix());

            NotifyNetworksOfWinner(appOpenAdapters[indexLargestFirst], lagestFirst, Strings.StringTable.BannerAuctionType(), extrasInBanner);

            return appOpenAdapters[indexLargestFirst];
        }

        private static void WarmUpBanners()
        {
        }

        /// <summary>
        /// Returns false for an empty list or no selection, and otherwise the chosen adapter's
        /// IsAvailable. Because it calls SelectBannerByZeroFloor, every check also logs all bids,
        /// reports them and notifies networks.
        /// </summary>
        public static bool HasBannerFill()
        {
            if (appOpenAdapters.Count <= 0)
                return false;
            var banner = SelectBannerByZeroFloor();
            if (banner != null)
                return banner.IsAvailable();
            else
                return false;
        }

        /// <summary>
        /// Same auction over appOpenAdapters as the banner selectors, but with its own log strings
        /// and auction type, and a runner-up start below zero. A negative bid can therefore be
        /// recorded as runner-up. With bids 5, -1 the runner-up becomes -1 at index 1, where the
        /// zero-start variants keep 0 at index 0.
        /// </summary>
        private static IPaymentCanceller SelectBannerByNegativeFloor()
        {
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.SecondaryBannerCountFormat(), appOpenAdapters.Count));
            if (appOpenAdapters.Count <= 0)
                return null;

            var loadedBanners = new System.Collections.Generic.List<TextRecord>();
            var fistLoaded = appOpenAdapters[0].GetStatus();
            loadedBanners.Add(fistLoaded);

            if (appOpenAdapters.Count == 1)
            {
                ReportAuctionWinner(loadedBanners, fistLoaded);
                return appOpenAdapters[0];
            }

            int largestFirstIndex = 0;
            double largestFirst = appOpenAdapters[largestFirstIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.SecondaryBannerFirstBidFormat(), appOpenAdapters[0].GetReference(), appOpenAdapters[largestFirstIndex].GetStatus().Title,
                        appOpenAdapters[largestFirstIndex].GetStatus().Header, largestFirst));

            // Start value for the runner-up. Any later bid above it that is not equal to the
            // leader replaces it, including negative ones.
            double largestEcpmSoFar = -2286;
            int largestECPMSecondIndex = 0;
            for (int i = 1; i < appOpenAdapters.Count; i++)
            {
                double curEcpm = appOpenAdapters[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.SecondaryBannerBidFormat(), appOpenAdapters[i].GetReference(), appOpenAdapters[i].GetStatus().Title, appOpenAdapters[i].GetStatus().Header,
                            curEcpm));
                if (curEcpm > largestFirst)
                {
                    largestEcpmSoFar = largestFirst;
                    largestECPMSecondIndex = largestFirstIndex;
                    largestFirstIndex = i;
                    largestFirst = curEcpm;
                }
                else if (curEcpm > largestEcpmSoFar && !curEcpm.Equals(largestFirst))
                {
                    largestEcpmSoFar = curEcpm;
                    largestECPMSecondIndex = i;
                }

                loadedBanners.Add(appOpenAdapters[i].GetStatus());
            }

            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.SecondaryBannerWinnerFormat(),
                appOpenAdapters[largestFirstIndex].GetReference(),
                appOpenAdapters[largestFirstIndex].GetStatus().Title,
                appOpenAdapters[largestFirstIndex].GetStatus().Header, largestFirst));

            var extrasExtracted = appOpenAdapters[largestFirstIndex].GetStatus();
            ReportAuctionWinner(loadedBanners, extrasExtracted);

            var extrasInBanner = new Measurement(largestFirst, appOpenAdapters[largestFirstIndex].GetStatus().Header, largestEcpmSoFar, appOpenAdapters[largestECPMSecondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Strings.StringTable.SecondaryBannerExtrasPrefix() + extrasInBanner.FormatDense() + Strings.StringTable.SecondaryBannerExtrasSuffix());

            NotifyNetworksOfWinner(appOpenAdapters[largestFirstIndex], largestFirst, Strings.StringTable.SecondaryBannerAuctionType(), extrasInBanner);

            return appOpenAdapters[largestFirstIndex];
        }

        /// <summary>
        /// Same logic as SelectBannerByHighFloor, with a runner-up start of 0. HasBannerFill and
        /// ShowBannerAd both call this one, so each of their calls runs a complete auction with
        /// reports and notifications.
        /// </summary>
        private static IPaymentCanceller SelectBannerByZeroFloor()
        {
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.BannerCountFormat(), appOpenAdapters.Count));
            if (appOpenAdapters.Count <= 0)
                return null;

            var loadedBanners = new System.Collections.Generic.List<TextRecord>();
            var largetstFirstBanner = appOpenAdapters[0].GetStatus();
            loadedBanners.Add(largetstFirstBanner);

            if (appOpenAdapters.Count == 1)
            {
                ReportAuctionWinner(loadedBanners, largetstFirstBanner);
                return appOpenAdapters[0];
            }

            int indexLargestFirst = 0;
            double lagestFirst = appOpenAdapters[indexLargestFirst].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.BannerBidFormat(), appOpenAdapters[0].GetReference(), appOpenAdapters[indexLargestFirst].GetStatus().Title,
                        appOpenAdapters[indexLargestFirst].GetStatus().Header, lagestFirst));

            // As in the other zero-start selectors, if every later bid is at or below 0 or equal
            // to the leader, the runner-up stays 0 at index 0.
            double largestEcpmSoFar = 0;
            int indexLargestEcpmSecond = 0;
            for (int i = 1; i < appOpenAdapters.Count; i++)
            {
                double curEcpm = appOpenAdapters[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.BannerBidFormat(), appOpenAdapters[i].GetReference(), appOpenAdapters[i].GetStatus().Title, appOpenAdapters[i].GetStatus().Header,
                            curEcpm));
                if (curEcpm > lagestFirst)
                {
                    largestEcpmSoFar = lagestFirst;
                    indexLargestEcpmSecond = indexLargestFirst;
                    indexLargestFirst = i;
                    lagestFirst = curEcpm;
                }
                else if (curEcpm > largestEcpmSoFar && !curEcpm.Equals(lagestFirst))
                {
                    largestEcpmSoFar = curEcpm;
                    indexLargestEcpmSecond = i;
                }

                loadedBanners.Add(appOpenAdapters[i].GetStatus());
            }

            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.BannerWinnerFormat(),
                appOpenAdapters[indexLargestFirst].GetReference(),
                appOpenAdapters[indexLargestFirst].GetStatus().Title,
                appOpenAdapters[indexLargestFirst].GetStatus().Header, lagestFirst));

            var extrasExtracted = appOpenAdapters[indexLargestFirst].GetStatus();
            ReportAuctionWinner(loadedBanners, extrasExtracted);

            var extrasInBanner = new Measurement(lagestFirst, appOpenAdapters[indexLargestFirst].GetStatus().Header, largestEcpmSoFar, appOpenAdapters[indexLargestEcpmSecond].GetStatus().Header);
            DebugLogger.LogInfoPortion(Strings.StringTable.BannerExtrasPrefix() + extrasInBanner.FormatDense() + Strings.StringTable.ExtrasSuffix());

            NotifyNetworksOfWinner(appOpenAdapters[indexLargestFirst], lagestFirst, Strings.StringTable.BannerAuctionType(), extrasInBanner);

            return appOpenAdapters[indexLargestFirst];
        }

        /// <summary>
        /// Tells every bidder in the list matching adType whether it won. The winner gets
        /// RegisterListener with the extras and every other entry gets UnregisterListener with the
        /// same extras.
        /// </summary>
        private static void NotifyBidders(IPaymentGateway winner, double winningBid, string adType, Measurement extras)
        {
            // The four type checks are independent ifs, not else-ifs, so an adType matching none
            // of the table strings notifies nobody. A null adType throws here on the Equals call.
            if (adType.Equals(Strings.StringTable.RewardedListType()))
            {
                foreach (var currOpenAd in rewardedAds)
                {
                    if (currOpenAd != winner)
                        currOpenAd.UnregisterListener(extras);
                    else
                        currOpenAd.RegisterListener(extras);
                }
            }

            if (adType.Equals(Strings.StringTable.InterstitialListType()))
            {
                foreach (var currInter in interstitialAds)
                {
                    if (currInter != winner)
                        currInter.UnregisterListener(extras);
                    else
                        currInter.RegisterListener(extras);
                }
            }

            if (adType.Equals(Strings.StringTable.BannerListType()))
            {
                foreach (var arrCurr in bannerAds)
                {
                    if (arrCurr != winner)
                        arrCurr.UnregisterListener(extras);
                    else
                        arrCurr.RegisterListener(extras);
                }
            }

            if (adType.Equals(Strings.StringTable.AppOpenListType()))
            {
                foreach (var arrCurr in appOpenAdapters)
                {
                    if (arrCurr != winner)
                        arrCurr.UnregisterListener(extras);
                    else
                        arrCurr.RegisterListener(extras);
                }
            }
        }

        /// <summary>
        /// Sets up the shared state once. A repeat call only logs a warning and returns, so
        /// auctionState is not reset again.
        /// </summary>
        private static void EnsureInitialized()
        {
            if (isInitialized)
            {
                DebugLogger.LogWarningReport(Strings.StringTable.AlreadyInitializedMessage());
                return;
            }

            // Creates a host object only if no instance of this component already exists in the
            // loaded scenes. This avoids a duplicate when one was placed in the scene by hand.
            if (FindObjectOfType(typeof(PrisaZaADCOMPONENT)) == null)
            {
                GameObject go = new GameObject(Strings.StringTable.ComponentObjectName());
                go.AddComponent<PrisaZaADCOMPONENT>();
                // Keeps the host object alive across scene loads, so the component outlives the
                // scene that started it.
                DontDestroyOnLoad(go);
            }
            isInitialized = true;

            WireUpShowEvents();

            // Starts a fresh tally with Total at 0 for the auctions that follow.
            auctionState = new Tally();
            auctionState.Total = 0;
        }

        private static void WarmUpInterstitials()
        {
        }

        /// <summary>
        /// Shows a unit picked by FindBestNativeUnit. On every failure path onResult gets false and
        /// onClosed is never called, so callers that wait for onClosed must also handle onResult.
        /// </summary>
        public static void RequestNativeAd(string placement = null, System.Action<bool> onResult = null, System.Action onClosed = null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.ActionKey.ToString(), placement, Strings.StringTable.NativeRequestLabel(),
                Strings.StringTable.NativeRequestValue());
            // check if there's at least 1 ad
            if (rewardedAds.Count <= 0)
            {
                // An empty rewardedAds list ends the request before any selection. A warning is
                // logged, the caller is told false, and a settings event records the miss.
                DebugLogger.LogWarningReport(Strings.StringTable.NoNativeAdsWarning());

                if (onResult != null)
                    onResult(false);

                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), placement,
                    Strings.StringTable.NativeNoAdsLabel(),
                    Strings.StringTable.NativeNoAdsValue());
                return;
            }

            var pppClient = FindBestNativeUnit();

            // client is selected
            if (pppClient != null)
            {
                DebugLogger.LogInfoPortion(Strings.StringTable.NativeShowingMessage());
                // The placement and both callbacks go to the chosen unit, which from here on owns
                // calling them.
                pppClient.ProcessPayment(placement, onResult, onClosed);
            }
            else
            {
                // A null pick means units exist but none was selected; this is logged as an error
                // and reported separately from the empty-list case.
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), placement,
                    Strings.StringTable.NativeNotReadyLabel(),
                    Strings.StringTable.NativeNotReadyValue());

                DebugLogger.LogErrorText(Strings.StringTable.NativeNotReadyError());
                if (onResult != null)
                    onResult(false);
            }
        }

        /// <summary>
        /// Auction over bannerAds with a runner-up start of 0. Unlike the other selectors it builds
        /// no status list and never calls ReportAuctionWinner, even when several bidders take part.
        /// </summary>
        private static IPaymentNotifier SelectInterstitialWinner()
        {
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.InterstitialCountFormat(), bannerAds.Count));
            if (bannerAds.Count <= 0)
                return null;

            // A single entry is returned without reading its bid, logging it or notifying
            // networks.
            if (bannerAds.Count == 1)
                return bannerAds[0];

            int indexLargestEcpmFirst = 0;
            double lagestEcpmFirst = bannerAds[indexLargestEcpmFirst].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.InterstitialBidFormat(), bannerAds[0].GetReference(), bannerAds[indexLargestEcpmFirst].GetStatus().Title,
                        bannerAds[indexLargestEcpmFirst].GetStatus().Header, lagestEcpmFirst));

            // Same runner-up rules as the zero-start selectors: ties with the leader are skipped,
            // and with no valid runner-up the Measurement carries 0 with adapter 0's header.
            double largestEcpmSoFar = 0;
            int indexLargestEcpmSecond = 0;
            for (int i = 1; i < bannerAds.Count; i++)
            {
                double curEcpm = bannerAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.InterstitialBidFormat(), bannerAds[i].GetReference(), bannerAds[i].GetStatus().Title,
                            bannerAds[i].GetStatus().Header, curEcpm));
                if (curEcpm > lagestEcpmFirst)
                {
                    largestEcpmSoFar = lagestEcpmFirst;
                    indexLargestEcpmSecond = indexLargestEcpmFirst;
                    indexLargestEcpmFirst = i;
                    lagestEcpmFirst = curEcpm;
                }
                else if (curEcpm > largestEcpmSoFar && !curEcpm.Equals(lagestEcpmFirst))
                {
                    largestEcpmSoFar = curEcpm;
                    indexLargestEcpmSecond = i;
                }
            }

            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.InterstitialWinnerFormat(), bannerAds[indexLargestEcpmFirst].GetReference(),
                        bannerAds[indexLargestEcpmFirst].GetStatus().Title,
                        bannerAds[indexLargestEcpmFirst].GetStatus().Header, lagestEcpmFirst));

            var extrasInAd = new Measurement(lagestEcpmFirst, bannerAds[indexLargestEcpmFirst].GetStatus().Header, largestEcpmSoFar, bannerAds[indexLargestEcpmSecond].GetStatus().Header);
            DebugLogger.LogInfoPortion(Strings.StringTable.InterstitialExtrasPrefix() + extrasInAd.FormatDense() + Strings.StringTable.ExtrasSuffix());

            // Notifies networks with the winning price and the interstitial auction type. This is
            // the only report this selector sends.
            NotifyNetworksOfWinner(bannerAds[indexLargestEcpmFirst], lagestEcpmFirst, Strings.StringTable.InterstitialAuctionType(), extrasInAd);

            return bannerAds[indexLargestEcpmFirst];
        }

        /// <summary>
        /// Returns false on an empty interstitialAds list or a null pick from PickRewardedByBid,
        /// and otherwise the pick's IsAvailable.
        /// </summary>
        public static bool HasRewardedFill()
        {
            if (interstitialAds.Count <= 0)
                return false;
            var inter = PickRewardedByBid();
            if (inter != null)
                return inter.IsAvailable();
            else
                return false;
        }

        /// <summary>
        /// Fills the cache slot on the first call only, so later calls hand StartAlternateSession
        /// the same delegate instance. Through it RegisterRewardedAndNative adds the session client
        /// to interstitialAds and the tracker to rewardedAds.
        /// </summary>
        private static void BindAuctionCallback()
        {
            SdkBootstrap.StartAlternateSession(DelegateCache.BidCallback ?? (DelegateCache.BidCallback = DelegateCache.Instance.RegisterRewardedAndNative));
        }

        /// <summary>
        /// On iOS, asks for tracking consent and starts SDK initialisation either when the
        /// authorisation status changes or when a 15-second one-shot timer fires, whichever comes
        /// first. On other platforms it only logs an error and nothing is initialised.
        /// </summary>
        private static void SetupTimeoutTimer()
        {
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // The handler is subscribed before the prompt is shown, so an immediate answer is
                // not missed. The cached delegate means repeated calls reuse one delegate
                // instance.
                TrackingAuthorization.AuthorizationChanged += DelegateCache.TimeoutTicked ?? (DelegateCache.TimeoutTicked = DelegateCache.Instance.OnAuthorizationStatus);

                TrackingAuthorization.PromptTrackingConsent();
                // Fallback for when no authorisation callback arrives. OnAuthorizationStatus
                // cancels and clears this timer, so an answer that arrives in time stops the timer
                // from firing.
                refreshTimer = UnityTimer.Timer.Register(15, InitializeSdkOnce, null, false, true);
            }
            else
            {
                DebugLogger.LogErrorText(Strings.StringTable.NotIosError());
            }
        }

        /// <summary>
        /// Has the same flow as RequestNativeAd: it checks rewardedAds, selects through
        /// FindBestNativeUnit and passes the callbacks on. Only the event and log strings differ.
        /// On failure onResult gets false and onClosed is not called.
        /// </summary>
        public static void RequestRewardedAd(string placement = null, System.Action<bool> onResult = null, System.Action onClosed = null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.ActionKey.ToString(), placement, Strings.StringTable.GetString10(),
                Strings.StringTable.GetString10());
            // check if there's at least 1 ad
            if (rewardedAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(Strings.StringTable.NoRewardedAdsWarning());

                if (onResult != null)
                    onResult(false);

                // The settings event reuses the warning text as its value, so the no-ads case can
                // be told apart from the not-ready case below.
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), placement, 
                    Strings.StringTable.GetString10(),
                    Strings.StringTable.NoRewardedAdsWarning());
                return;
            }

            var pppClient = FindBestNativeUnit();

            // client is selected
            if (pppClient != null)
            {
                DebugLogger.LogInfoPortion(Strings.StringTable.RewardedShowingMessage());
                pppClient.ProcessPayment(placement, onResult, onClosed);
            }
            else
            {
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), placement, 
                    Strings.StringTable.GetString10(),
                    Strings.StringTable.RewardedNotReadyValue());

                DebugLogger.LogErrorText(Strings.StringTable.RewardedNotReadyError());
                if (onResult != null)
                    onResult(false);
            }
        }

        /// <summary>
        /// Caches LogAndRegisterFullSet on the first call and passes it to StartAdsInit. That
        /// callback is the one route in this class that adds to bannerAds.
        /// </summary>
        private static void BindWinnerCallback()
        {
            DebugLogger.LogInfoPortion(Strings.StringTable.BindingWinnerMessage());

            AdsInitializer.StartAdsInit(DelegateCache.WinnerSelected ?? (DelegateCache.WinnerSelected = DelegateCache.Instance.LogAndRegisterFullSet));
        }

        /// <summary>
        /// Auction over interstitialAds with its own log strings and auction type. It otherwise
        /// matches the banner selectors, except that the runner-up starts below zero.
        /// </summary>
        private static IPaymentSession SelectRewardedWinner()
        {
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.RewardedCountFormat(), interstitialAds.Count));
            if (interstitialAds.Count <= 0)
                return null;

            var loadedInter = new System.Collections.Generic.List<TextRecord>();
            var largetstFirstInter = interstitialAds[0].GetStatus();
            loadedInter.Add(largetstFirstInter);

            if (interstitialAds.Count == 1)
            {
                ReportAuctionWinner(loadedInter, largetstFirstInter);
                return interstitialAds[0];
            }

            int indexLargestFirst = 0;
            double lagestFirst = interstitialAds[indexLargestFirst].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.RewardedFirstBidFormat(), interstitialAds[0].GetReference(), interstitialAds[indexLargestFirst].GetStatus().Title,
                        interstitialAds[indexLargestFirst].GetStatus().Header, lagestFirst));

            // Because the start value is negative, a negative later bid can become runner-up. With
            // bids 2, -3 the runner-up is -3 at index 1 rather than 0 at index 0.
            double largestEcpmSoFar = -8082;
            int indexLargestEcpmSecond = 0;
            for (int i = 1; i < interstitialAds.Count; i++)
            {
                double curEcpm = interstitialAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.RewardedBidFormat(), interstitialAds[i].GetReference(), interstitialAds[i].GetStatus().Title, interstitialAds[i].GetStatus().Header,
                            curEcpm));
                if (curEcpm > lagestFirst)
                {
                    largestEcpmSoFar = lagestFirst;
                    indexLargestEcpmSecond = indexLargestFirst;
                    indexLargestFirst = i;
                    lagestFirst = curEcpm;
                }
                else if (curEcpm > largestEcpmSoFar && !curEcpm.Equals(lagestFirst))
                {
                    largestEcpmSoFar = curEcpm;
                    indexLargestEcpmSecond = i;
                }

                loadedInter.Add(interstitialAds[i].GetStatus());
            }

            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.RewardedWinnerFormat(),
                interstitialAds[indexLargestFirst].GetReference(),
                interstitialAds[indexLargestFirst].GetStatus().Title,
                interstitialAds[indexLargestFirst].GetStatus().Header, lagestFirst));

            var extrasExtracted = interstitialAds[indexLargestFirst].GetStatus();
            ReportAuctionWinner(loadedInter, extrasExtracted);

            var extrasInInter = new Measurement(lagestFirst, interstitialAds[indexLargestFirst].GetStatus().Header, largestEcpmSoFar, interstitialAds[indexLargestEcpmSecond].GetStatus().Header);
            DebugLogger.LogInfoPortion(Strings.StringTable.RewardedExtrasPrefix() + extrasInInter.FormatDense() + Strings.StringTable.RewardedExtrasSuffix());

            NotifyNetworksOfWinner(interstitialAds[indexLargestFirst], lagestFirst, Strings.StringTable.RewardedAuctionType(), extrasInInter);

            return interstitialAds[indexLargestFirst];
        }

        /// <summary>
        /// Shows the banner chosen by SelectBannerByZeroFloor. onComplete is invoked right away on
        /// both failure paths, so a caller waiting on it is never left hanging. On success it is
        /// handed to the banner's Cancel call instead.
        /// </summary>
        public static void ShowBannerAd(System.Action onComplete = null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.CategoryKey.ToString(), Strings.StringTable.BannerShowPlacement(),
                Strings.StringTable.BannerShowLabel(),
                Strings.StringTable.BannerShowValue());
            // check if there are any banners
            if (appOpenAdapters.Count <= 0)
            {
                DebugLogger.LogWarningReport(Strings.StringTable.NoBannersWarning());

                if (onComplete != null)
                    onComplete();

                EventReporter.SendSettingsEvent(EventReporter.EventKeys.CategoryKey.ToString(), Strings.StringTable.NoBannersPlacement(),
                    Strings.StringTable.NoBannersLabel(),
                    Strings.StringTable.NoBannersValue());
                return;
            }

            // Each show runs a full auction, so the bid report and network notification are sent
            // before the banner is asked to display.
            var banner = SelectBannerByZeroFloor();
            if (banner != null)
                banner.Cancel(onComplete);
            else
            {
                DebugLogger.LogErrorText(Strings.StringTable.BannerNotReadyError());
                if (onComplete != null)
                    onComplete();

                EventReporter.SendSettingsEvent(EventReporter.EventKeys.CategoryKey.ToString(), Strings.StringTable.BannerNotReadyPlacement(),
                    Strings.StringTable.BannerNotReadyLabel(),
                    Strings.StringTable.BannerNotReadyValue());
            }
        }

        /// <summary>
        /// Sends one analytics event with every non-null bid record serialised as a JSON array of
        /// strings under a single key. Each element is a string produced by BuildEventJsonB, so the
        /// nested JSON appears escaped inside the array.
        /// </summary>
        private static void ReportBids(System.Collections.Generic.List<TextRecord> bids, TextRecord winner)
        {
            var jsonString = new System.Collections.Generic.List<string>();

            foreach (var banner in bids)
            {
                if (banner != null)
                {
                    // Marks a record as the winner's when its Author is non-empty and equal to the
                    // winner's Author. Records with an empty or null Author are never marked. A
                    // null winner throws only when a record has a non-empty Author.
                    var lowerEcpmBanner = !string.IsNullOrEmpty(banner.Author) && banner.Author.Equals(winner.Author);
                    // The amount is formatted with the invariant culture, so it always uses a dot
                    // as the decimal separator whatever the device locale.
                    string extrasForBanner = EventReporter.BuildEventJsonB(banner.Notes, banner.Author, banner.Header, banner.Title, banner.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture),
                    lowerEcpmBanner, banner.Summary);
                    jsonString.Add(extrasForBanner);
                }
            }

            System.Collections.Generic.Dictionary<string, string> d = new System.Collections.Generic.Dictionary<string, string>();
            d.Add(Strings.StringTable.BidsEventKey(), Newtonsoft.Json.JsonConvert.SerializeObject(jsonString));

            EventReporter.SendDictionaryEventG(d);
        }

        /// <summary>
        /// Same auction over interstitialAds as SelectRewardedWinner, but the runner-up starts at 0
        /// and the native log strings and auction type are used. Negative later bids therefore
        /// never become runner-up here.
        /// </summary>
        private static IPaymentSession SelectNativeWinner()
        {
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.NativeCountFormat(), interstitialAds.Count));
            if (interstitialAds.Count <= 0)
                return null;

            var loadedInter = new System.Collections.Generic.List<TextRecord>();
            var largetstFirstInter = interstitialAds[0].GetStatus();
            loadedInter.Add(largetstFirstInter);

            if (interstitialAds.Count == 1)
            {
                ReportAuctionWinner(loadedInter, largetstFirstInter);
                return interstitialAds[0];
            }

            int indexLargestFirst = 0;
            double lagestFirst = interstitialAds[indexLargestFirst].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.NativeFirstBidFormat(), interstitialAds[0].GetReference(), interstitialAds[indexLargestFirst].GetStatus().Title,
                        interstitialAds[indexLargestFirst].GetStatus().Header, lagestFirst));

            double largestEcpmSoFar = 0;
            int indexLargestEcpmSecond = 0;
            for (int i = 1; i < interstitialAds.Count; i++)
            {
                double curEcpm = interstitialAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.NativeBidFormat(), interstitialAds[i].GetReference(), interstitialAds[i].GetStatus().Title, interstitialAds[i].GetStatus().Header,
                            curEcpm));
                if (curEcpm > lagestFirst)
                {
                    largestEcpmSoFar = lagestFirst;
                    indexLargestEcpmSecond = indexLargestFirst;
                    indexLargestFirst = i;
                    lagestFirst = curEcpm;
                }
                else if (curEcpm > largestEcpmSoFar && !curEcpm.Equals(lagestFirst))
                {
                    largestEcpmSoFar = curEcpm;
                    indexLargestEcpmSecond = i;
                }

                loadedInter.Add(interstitialAds[i].GetStatus());
            }

            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.NativeWinnerFormat(),
                interstitialAds[indexLargestFirst].GetReference(),
                interstitialAds[indexLargestFirst].GetStatus().Title,
                interstitialAds[indexLargestFirst].GetStatus().Header, lagestFirst));

            var extrasExtracted = interstitialAds[indexLargestFirst].GetStatus();
            ReportAuctionWinner(loadedInter, extrasExtracted);

            var extrasInInter = new Measurement(lagestFirst, interstitialAds[indexLargestFirst].GetStatus().Header, largestEcpmSoFar, interstitialAds[indexLargestEcpmSecond].GetStatus().Header);
            DebugLogger.LogInfoPortion(Strings.StringTable.NativeExtrasPrefix() + extrasInInter.FormatDense() + Strings.StringTable.NativeExtrasSuffix());

            NotifyNetworksOfWinner(interstitialAds[indexLargestFirst], lagestFirst, Strings.StringTable.NativeAuctionType(), extrasInInter);

            return interstitialAds[indexLargestFirst];
        }

        [System.Serializable]
        [NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
        [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
        [NotObfuscatedCauseAttribute("Namespace: Is a nested class and has no namespace.")]
        [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
        private sealed partial class DelegateCache
        {
            /// <summary>
            /// Static delegate slots that callers fill on first use with methods of Instance, so
            /// each SDK hookup reuses a single delegate object.
            /// </summary>
            public static System.Action<SdkOptions> SessionStarted;
            public static System.Action<int> TimeoutTicked;
            public static System.Action<System.Collections.Generic.List<IPaymentSession>, System.Collections.Generic.List<IPaymentProcessor>> RewardedAndNativeAdded;
            public static System.Action<System.Collections.Generic.List<IPaymentSession>, System.Collections.Generic.List<IPaymentProcessor>> RewardedAndNativeRemoved;
            public static System.Action<AppOpenAdManager, MaxBannerAdapter, InterstitialAdController3, MaxRewardedAd> WinnerSelected;
            public static System.Action<SessionClient, SessionTracker> BidCallback;
            public static System.Action<AppOpenAdController, InterstitialAdController2, RewardedAdController4> AllAdsRegistered;
            public static System.Action<AppOpenAdController> AdRemoved;

            /// <summary>
            /// Handles a tracking-authorisation change. It logs the status, stops the fallback
            /// timer if it is still pending, then starts initialisation. Clearing refreshTimer also
            /// keeps a later call from cancelling a finished timer twice.
            /// </summary>
            internal void OnAuthorizationStatus(int status)
            {
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.AuthorizationStatusFormat(), status));
                if (refreshTimer != null)
                {
                    refreshTimer.Cancel();
                    refreshTimer = null;
                }

                PrisaZaADCOMPONENT.InitializeSdkOnce();
            }

            /// <summary>
            /// Adds each non-null adapter to its list. There is no duplicate check, so registering
            /// the same adapter twice makes it bid twice in every auction.
            /// </summary>
            internal void RegisterAds(AppOpenAdController appOpenAd, InterstitialAdController2 interstitialAd, RewardedAdController4 rewardedAd)
            {
                if (appOpenAd != null)
                    appOpenAdapters.Add(appOpenAd);
                if (interstitialAd != null)
                    interstitialAds.Add(interstitialAd);
                if (rewardedAd != null)
                    rewardedAds.Add(rewardedAd);
            }

            /// <summary>
            /// Appends both lists wholesale. List.AddRange throws ArgumentNullException when either
            /// argument is null, and null elements inside the lists are copied as they are.
            /// </summary>
            internal void RegisterAdLists(System.Collections.Generic.List<IPaymentSession> adapters, System.Collections.Generic.List<IPaymentProcessor> processors)
            {
                PrisaZaADCOMPONENT.interstitialAds.AddRange(adapters);
                PrisaZaADCOMPONENT.rewardedAds.AddRange(processors);
            }

            /// <summary>
            /// Identical to RegisterAdLists; both lists are appended without filtering.
            /// </summary>
            internal void AppendAdLists(System.Collections.Generic.List<IPaymentSession> adapters, System.Collections.Generic.List<IPaymentProcessor> processors)
            {
                PrisaZaADCOMPONENT.interstitialAds.AddRange(adapters);
                PrisaZaADCOMPONENT.rewardedAds.AddRange(processors);
            }

            /// <summary>
            /// Receives the full set of four adapters. Each non-null one is added to
            /// appOpenAdapters, bannerAds, interstitialAds or rewardedAds respectively.
            /// </summary>
            internal void LogAndRegisterFullSet(AppOpenAdManager appOpenAd, MaxBannerAdapter bannerAd, InterstitialAdController3 interstitialAd, MaxRewardedAd rewardedAd)
            {
                // Logs which adapters arrived. Each bool is concatenated as True or False.
                DebugLogger.LogInfoPortion("[MAX] adapters ready: app open " + (appOpenAd != null) + ", banner " + (bannerAd != null) + ", interstitial " + (interstitialAd != null) + ", rewarded " + (rewardedAd != null));
                if (appOpenAd != null)
                    appOpenAdapters.Add(appOpenAd);
                if (bannerAd != null)
                    bannerAds.Add(bannerAd);
                if (interstitialAd != null)
                    interstitialAds.Add(interstitialAd);
                if (rewardedAd != null)
                    rewardedAds.Add(rewardedAd);
            }

            /// <summary>
            /// Adds the client to interstitialAds and the tracker to rewardedAds, skipping either
            /// one when null.
            /// </summary>
            internal void RegisterRewardedAndNative(SessionClient client, SessionTracker tracker)
            {
                if (client != null)
                    PrisaZaADCOMPONENT.interstitialAds.Add(client);
                if (tracker != null)
                    PrisaZaADCOMPONENT.rewardedAds.Add(tracker);
            }

            /// <summary>
            /// Same null-skipping registration as RegisterAds: app open, interstitial and rewarded
            /// adapters, with nothing added to bannerAds.
            /// </summary>
            internal void RegisterAllAds(AppOpenAdController appOpenAd, InterstitialAdController2 interstitialAd, RewardedAdController4 rewardedAd)
            {
                if (appOpenAd != null)
                    appOpenAdapters.Add(appOpenAd);
                if (interstitialAd != null)
                    interstitialAds.Add(interstitialAd);
                if (rewardedAd != null)
                    rewardedAds.Add(rewardedAd);
            }

            /// <summary>
            /// Same flow as OnAuthorizationStatus but logged with the timeout format: it cancels
            /// and clears any pending timer, then starts initialisation.
            /// </summary>
            internal void OnTimeoutFired(int status)
            {
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.TimeoutFormat(), status));
                if (refreshTimer != null)
                {
                    refreshTimer.Cancel();
                    refreshTimer = null;
                }

                PrisaZaADCOMPONENT.InitializeSdkOnce();
            }

            /// <summary>
            /// Same wholesale append as RegisterAdLists, with the same exception on a null list.
            /// </summary>
            internal void MergeAdLists(System.Collections.Generic.List<IPaymentSession> adapters, System.Collections.Generic.List<IPaymentProcessor> processors)
            {
                PrisaZaADCOMPONENT.interstitialAds.AddRange(adapters);
                PrisaZaADCOMPONENT.rewardedAds.AddRange(processors);
            }

            /// <summary>
            /// Identical to OnTimeoutFired: it logs the status, cancels and clears the pending
            /// timer, then starts initialisation.
            /// </summary>
            internal void OnTimeoutRetry(int status)
            {
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.TimeoutFormat(), status));
                if (refreshTimer != null)
                {
                    refreshTimer.Cancel();
                    refreshTimer = null;
                }

                PrisaZaADCOMPONENT.InitializeSdkOnce();
            }
        }
    }
}
