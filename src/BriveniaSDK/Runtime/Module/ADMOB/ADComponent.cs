/*
 * Runs per-format ad auctions, plus the show and startup entry points, for a Unity ad host
 * component. The auction methods scan static lists of loaded adapters (bannerAds, appOpenAdapters,
 * rewardedAds, interstitialAds) and pick the earliest highest GetAmount() bid while tracking a
 * runner-up. For lists with more than one entry they log each step, build a Measurement and pass
 * it to NotifyNetworksOfWinner; the non-banner auctions also collect every adapter's status record
 * for ReportAuctionWinner. The public show methods send a level event first; when nothing can be
 * shown they release the caller's callback and send a settings event, and otherwise they hand the
 * callbacks to the chosen ad. Initialization is guarded by the shared isInitialized flag: it
 * creates a persistent host GameObject if none exists, wires show events and resets auctionState,
 * while SubscribeAdEvents attaches handlers to SdkManager events before restarting its config.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using Object = UnityEngine.Object;

namespace AdSdk
{
    public partial class PrisaZaADCOMPONENT : MonoBehaviour
    {
        // TINH_TOAN_GIA_THAU

        private static void RegisterInitEventHandler()
        {
            // Passes DelegateCache.Instance.FeedTextItem to AdMobManager.InitAppOpenAlt.
            // RegisterShowEventHandler and RegisterLoadEventHandler make this same call, so a
            // change here has to be repeated there to keep the three alike.
            AdMobManager.InitAppOpenAlt(DelegateCache.Instance.FeedTextItem);
        }

        /// <summary>
        /// Shows an ad for the interstitial pool or, when none can be shown, calls onComplete at
        /// once so the caller is not left waiting. The level event at the top is sent on every call
        /// before any check, so failed attempts send it too.
        /// </summary>
        public static void ShowInterstitial3(string placement = null, Action onComplete = null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.LabelKey.ToString(), placement,
                Localization.Strings2.Gj1MfqEj(), Localization.Strings2.vEiiqNJk());

            // An empty interstitialAds list stops here, before any pick is attempted.
            if (interstitialAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(Localization.Strings2.uI0brH8a());

                // onComplete runs before the settings event, so an exception thrown by the
                // callback leaves that event unsent.
                onComplete?.Invoke();

                EventReporter.SendSettingsEvent(EventReporter.EventKeys.LabelKey.ToString(), placement,
                    Localization.Strings2.y3ukqPVd(), Localization.Strings2.vBBRvPHP());
                return;
            }

            // PickRewardedByBid supplies the ad, which is then driven through its ExecuteCommand
            // member. The result can still be null even though the list is non-empty.
            var ad = PickRewardedByBid();

            if (ad != null)
            {
                // On success the callback goes to the ad and is not invoked here, so when it runs
                // depends on the ad.
                ad.ExecuteCommand(placement, onComplete);
                return;
            }

            // Reached when the list had entries but no ad was picked. The caller is still released
            // through onComplete, followed by a settings event with different strings.
            DebugLogger.LogErrorText(Localization.Strings2.nSe4LJ5H());

            onComplete?.Invoke();

            EventReporter.SendSettingsEvent(EventReporter.EventKeys.LabelKey.ToString(), placement,
                Localization.Strings2.ThPrMh7m(), Localization.Strings2.vIWVj5Sx());
        }

        /// <summary>
        /// Same body as RegisterInitEventHandler.
        /// </summary>
        private static void RegisterShowEventHandler()
        {
            AdMobManager.InitAppOpenAlt(DelegateCache.Instance.FeedTextItem);
        }

        private static void NoOpCallback()
        {
        }


        /// <summary>
        /// Picks the banner adapter with the highest GetAmount() bid and tracks the runner-up for a
        /// Measurement. Returns null for an empty list. Ties for the top bid keep the earliest
        /// entry, because only a strictly greater bid replaces the best.
        /// </summary>
        private static IPaymentNotifier ChooseTopBannerBid()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.cvs(), bannerAds.Count));
            if (bannerAds.Count <= 0)
            {
                return null;
            }

            // A single banner returns here with no Measurement and no NotifyNetworksOfWinner call.
            if (bannerAds.Count == 1)
            {
                return bannerAds[0];
            }

            // Index 0 seeds the best bid, so the loop starts at 1.
            var bestIndex = 0;
            var bestBid = bannerAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.H_1ntCdq(),
                bannerAds[0].GetReference(), bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header, bestBid));

            // The runner-up starts at this constant, so any later bid above it that differs from
            // the current best can become second. Example: bids [3, 0] give winner index 0 and
            // runner-up 0 at index 1, since 0 > -1332.
            var secondBid = -1332d;
            var secondIndex = 0;
            for (var i = 1; i < bannerAds.Count; i++)
            {
                var bid = bannerAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.NdkBgvA8(),
                    bannerAds[i].GetReference(), bannerAds[i].GetStatus().Title,
                    bannerAds[i].GetStatus().Header, bid));

                // A new best demotes the old best to runner-up. Trace with bids [2, 7, 4]: at i=1,
                // 7 becomes best and 2 at index 0 becomes second; at i=2, 4 is below 7 but above
                // 2, so index 2 becomes second.
                if (bid > bestBid)
                {
                    secondBid = bestBid;
                    secondIndex = bestIndex;
                    bestIndex = i;
                    bestBid = bid;
                }
                else if (bid > secondBid && !bid.Equals(bestBid))
                {
                    // A bid equal to the current best is skipped. With bids [5, 5], secondBid
                    // keeps its starting value and secondIndex stays 0, which points at the winner
                    // itself.
                    secondBid = bid;
                    secondIndex = i;
                }
            }

            var winner = bannerAds[bestIndex];
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.dAP8TDe_(),
                winner.GetReference(), winner.GetStatus().Title, winner.GetStatus().Header, bestBid));

            // Pairs the winning bid and header with the runner-up bid and the header of the
            // adapter at secondIndex. When no runner-up was found, that index is 0.
            var measurement = new Measurement(bestBid, winner.GetStatus().Header, secondBid,
                bannerAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.cvt() + measurement.FormatDense() +
                                       Localization.Strings2.SY0rkgot());

            // Only multi-entry auctions reach this call; the early returns above skip it.
            NotifyNetworksOfWinner(winner, bestBid, Localization.Strings2.Ajmvgj9h(), measurement);
            return winner;
        }

        /// <summary>
        /// Runs the same highest-bid selection over appOpenAdapters, but also collects every
        /// adapter's GetStatus() record and passes it, together with the winner's record, to
        /// ReportAuctionWinner. Unlike the banner auctions, the single-entry case still reports,
        /// though it returns before any Measurement or network notification.
        /// </summary>
        private static IPaymentCanceller ChooseTopNativeBid()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.mQ2ZntYU(), appOpenAdapters.Count));
            if (appOpenAdapters.Count <= 0)
            {
                return null;
            }

            // records ends with one entry per adapter, in list order: the first is added here and
            // each later one at the end of its loop pass, after the bid comparison.
            var records = new List<TextRecord>();
            var firstRecord = appOpenAdapters[0].GetStatus();
            records.Add(firstRecord);

            // A lone adapter is reported with itself as winner, then returned directly.
            if (appOpenAdapters.Count == 1)
            {
                ReportAuctionWinner(records, firstRecord);
                return appOpenAdapters[0];
            }

            var bestIndex = 0;
            var bestBid = appOpenAdapters[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.FNmYBmD5(),
                appOpenAdapters[0].GetReference(), appOpenAdapters[bestIndex].GetStatus().Title,
                appOpenAdapters[bestIndex].GetStatus().Header, bestBid));

            // With the runner-up starting at 0, a losing bid of 0 or less never replaces it. Bids
            // [3, 0] end with secondBid 0 and secondIndex 0, so the Measurement uses the winner's
            // own header as the runner-up header.
            var secondBid = 0d;
            var secondIndex = 0;
            for (var i = 1; i < appOpenAdapters.Count; i++)
            {
                var bid = appOpenAdapters[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.h9IEnhsS(),
                    appOpenAdapters[i].GetReference(), appOpenAdapters[i].GetStatus().Title,
                    appOpenAdapters[i].GetStatus().Header, bid));

                if (bid > bestBid)
                {
                    secondBid = bestBid;
                    secondIndex = bestIndex;
                    bestIndex = i;
                    bestBid = bid;
                }
                else if (bid > secondBid && !bid.Equals(bestBid))
                {
                    secondBid = bid;
                    secondIndex = i;
                }

                records.Add(appOpenAdapters[i].GetStatus());
            }

            var winner = appOpenAdapters[bestIndex];
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.H0PtWYYX(),
                winner.GetReference(), winner.GetStatus().Title, winner.GetStatus().Header, bestBid));

            // GetStatus is called again here instead of reusing the entry already in records.
            // ReportAuctionWinner receives both the full list and this record.
            var winnerRecord = winner.GetStatus();
            ReportAuctionWinner(records, winnerRecord);

            var measurement = new Measurement(bestBid, winner.GetStatus().Header, secondBid,
                appOpenAdapters[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.JLw5KiNl() + measurement.FormatDense() +
                                       Localization.Strings2.cvy());

            NotifyNetworksOfWinner(winner, bestBid, Localization.Strings2.cvz(), measurement);
            return winner;
        }

        /// <summary>
        /// Runs the same record-collecting auction as ChooseTopNativeBid over rewardedAds, with the
        /// runner-up starting at 0. It returns the winning IPaymentProcessor, or null when the list
        /// is empty.
        /// </summary>
        private static IPaymentProcessor ChooseTopRewardedBid()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.NV_qYgRq(), rewardedAds.Count));
            if (rewardedAds.Count <= 0)
            {
                return null;
            }

            var records = new List<TextRecord>();
            var firstRecord = rewardedAds[0].GetStatus();
            records.Add(firstRecord);

            if (rewardedAds.Count == 1)
            {
                ReportAuctionWinner(records, firstRecord);
                return rewardedAds[0];
            }

            var bestIndex = 0;
            var bestBid = rewardedAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.gBewCv5r(),
                rewardedAds[0].GetReference(), rewardedAds[bestIndex].GetStatus().Title,
                rewardedAds[bestIndex].GetStatus().Header, bestBid));

            // Example: bids [1, 4, 4]. At i=1, 4 becomes best and 1 at index 0 becomes second. At
            // i=2 the bid equals the best and is skipped, so the winner stays index 1 and the
            // runner-up stays index 0.
            var secondBid = 0d;
            var secondIndex = 0;
            for (var i = 1; i < rewardedAds.Count; i++)
            {
                var bid = rewardedAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.BrGc0XfV(),
                    rewardedAds[i].GetReference(), rewardedAds[i].GetStatus().Title,
                    rewardedAds[i].GetStatus().Header, bid));

                if (bid > bestBid)
                {
                    secondBid = bestBid;
                    secondIndex = bestIndex;
                    bestIndex = i;
                    bestBid = bid;
                }
                else if (bid > secondBid && !bid.Equals(bestBid))
                {
                    secondBid = bid;
                    secondIndex = i;
                }

                records.Add(rewardedAds[i].GetStatus());
            }

            var winner = rewardedAds[bestIndex];
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.Ds5ChPLr(),
                winner.GetReference(), winner.GetStatus().Title, winner.GetStatus().Header, bestBid));

            var winnerRecord = winner.GetStatus();
            // The outcome is reported before the Measurement is built and the networks are
            // notified.
            ReportAuctionWinner(records, winnerRecord);

            var measurement = new Measurement(bestBid, winner.GetStatus().Header, secondBid,
                rewardedAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.pWf9FcQm() + measurement.FormatDense() +
                                       Localization.Strings2.U81QJxXE());

            NotifyNetworksOfWinner(winner, bestBid, Localization.Strings2.XdpqYfmc(), measurement);
            return winner;
        }

        /// <summary>
        /// Runs the record-collecting auction over interstitialAds and returns an IPaymentSession.
        /// The runner-up starts at a negative constant, so a losing bid of 0 can be chosen as the
        /// second price.
        /// </summary>
        private static IPaymentSession ChooseTopInterstitialBid()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.ZxiQ0p3X(), interstitialAds.Count));
            if (interstitialAds.Count <= 0)
            {
                return null;
            }

            var records = new List<TextRecord>();
            var firstRecord = interstitialAds[0].GetStatus();
            records.Add(firstRecord);

            if (interstitialAds.Count == 1)
            {
                ReportAuctionWinner(records, firstRecord);
                return interstitialAds[0];
            }

            var bestIndex = 0;
            var bestBid = interstitialAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.LdiXsB81(),
                interstitialAds[0].GetReference(), interstitialAds[bestIndex].GetStatus().Title,
                interstitialAds[bestIndex].GetStatus().Header, bestBid));

            // Example: bids [4, 0, 9]. At i=1, 0 > -1297 makes index 1 second. At i=2, 9 becomes
            // best and demotes 4 at index 0 to second.
            var secondBid = -1297d;
            var secondIndex = 0;
            for (var i = 1; i < interstitialAds.Count; i++)
            {
                var bid = interstitialAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.ECLnMqmW(),
                    interstitialAds[i].GetReference(), interstitialAds[i].GetStatus().Title,
                    interstitialAds[i].GetStatus().Header, bid));

                if (bid > bestBid)
                {
                    secondBid = bestBid;
                    secondIndex = bestIndex;
                    bestIndex = i;
                    bestBid = bid;
                }
                else if (bid > secondBid && !bid.Equals(bestBid))
                {
                    secondBid = bid;
                    secondIndex = i;
                }

                records.Add(interstitialAds[i].GetStatus());
            }

            var winner = interstitialAds[bestIndex];
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.CK9aJeCS(),
                winner.GetReference(), winner.GetStatus().Title, winner.GetStatus().Header, bestBid));

            var winnerRecord = winner.GetStatus();
            ReportAuctionWinner(records, winnerRecord);

            var measurement = new Measurement(bestBid, winner.GetStatus().Header, secondBid,
                interstitialAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.ujUVkbBB() + measurement.FormatDense() +
                                       Localization.Strings2.moCmNQbk());

            NotifyNetworksOfWinner(winner, bestBid, Localization.Strings2.rkgz0Yw1(), measurement);
            return winner;
        }

        /// <summary>
        /// Sets up the shared ad host while isInitialized is false; once the flag is set, a repeat
        /// call only logs a warning. InitializeSdkDuringLaunch runs the same steps and shares the
        /// flag, so whichever runs first does the work.
        /// </summary>
        private static void InitializeSdkOnce()
        {
            if (isInitialized)
            {
                DebugLogger.LogWarningReport(Localization.Strings2.cwk());
                return;
            }

            // A host GameObject carrying this component is created only when FindObjectOfType
            // finds no instance. DontDestroyOnLoad keeps the host alive across scene loads.
            if (Object.FindObjectOfType(typeof(PrisaZaADCOMPONENT)) == null)
            {
                var host = new GameObject(Localization.Strings2.JduO96JA());
                host.AddComponent<PrisaZaADCOMPONENT>();
                Object.DontDestroyOnLoad(host);
            }

            // The flag is set before WireUpShowEvents, so a call back into either initializer
            // during wiring hits the guard and returns instead of wiring again.
            isInitialized = true;

            WireUpShowEvents();
            // Each successful initialization replaces auctionState with a fresh Tally whose Total
            // is 0.
            auctionState = new Tally { Total = 0 };
        }

        /// <summary>
        /// Runs a banner auction with the same steps as ChooseTopBannerBid: null when empty, the
        /// lone entry without notification, and otherwise the earliest highest bid, with a
        /// runner-up passed to NotifyNetworksOfWinner.
        /// </summary>
        private static IPaymentNotifier RankBannerBids()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.ICcTXXi7(), bannerAds.Count));
            if (bannerAds.Count <= 0)
            {
                return null;
            }

            if (bannerAds.Count == 1)
            {
                return bannerAds[0];
            }

            var bestIndex = 0;
            var bestBid = bannerAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.ogjiwdZR(),
                bannerAds[0].GetReference(), bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header, bestBid));

            // Example: bids [6, 6, 1]. Index 1 ties the best and is skipped, and index 2 becomes
            // second because 1 > -5012, so the winner is index 0 and the runner-up is index 2.
            var secondBid = -5012d;
            var secondIndex = 0;
            for (var i = 1; i < bannerAds.Count; i++)
            {
                var bid = bannerAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.QOUme_Qu(),
                    bannerAds[i].GetReference(), bannerAds[i].GetStatus().Title,
                    bannerAds[i].GetStatus().Header, bid));

                if (bid > bestBid)
                {
                    secondBid = bestBid;
                    secondIndex = bestIndex;
                    bestIndex = i;
                    bestBid = bid;
                }
                else if (bid > secondBid && !bid.Equals(bestBid))
                {
                    secondBid = bid;
                    secondIndex = i;
                }
            }

            var winner = bannerAds[bestIndex];
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.sso6ACUO(),
                winner.GetReference(), winner.GetStatus().Title, winner.GetStatus().Header, bestBid));

            var measurement = new Measurement(bestBid, winner.GetStatus().Header, secondBid,
                bannerAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.cwg() + measurement.FormatDense() +
                                       Localization.Strings2.jjzWtevD());

            NotifyNetworksOfWinner(winner, bestBid, Localization.Strings2.qIt52dIv(), measurement);
            return winner;
        }

        /// <summary>
        /// A third handler that makes the same InitAppOpenAlt call with FeedTextItem.
        /// </summary>
        private static void RegisterLoadEventHandler()
        {
            AdMobManager.InitAppOpenAlt(DelegateCache.Instance.FeedTextItem);
        }

        /// <summary>
        /// Shows an ad for the rewarded pool. Failure paths report false through onResult and never
        /// call onClosed. On success both callbacks go to the chosen unit's ProcessPayment and
        /// nothing is invoked here.
        /// </summary>
        public static void ShowRewardedAd(string placement = null,
            Action<bool> onResult = null,
            Action onClosed = null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.ActionKey.ToString(), placement,
                Localization.Strings2.VkSDc7Cz(), Localization.Strings2.U4twzMZv());

            // An empty rewardedAds list fails before FindBestNativeUnit is called.
            if (rewardedAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(Localization.Strings2.uxjwvsKW());

                onResult?.Invoke(false);

                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), placement,
                    Localization.Strings2.y9JTSNVK(), Localization.Strings2.W2jygkyS());
                return;
            }

            // The unit comes from FindBestNativeUnit; a null result means nothing can be shown
            // even though the list is non-empty.
            var ad = FindBestNativeUnit();

            if (ad != null)
            {
                DebugLogger.LogInfoPortion(Localization.Strings2.cvu());
                ad.ProcessPayment(placement, onResult, onClosed);
                return;
            }

            // On this path the settings event is sent before the callback, the reverse of the
            // empty-list path above.
            EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), placement,
                Localization.Strings2.w3kr9bpw(), Localization.Strings2.i1GWADpK());
            DebugLogger.LogErrorText(Localization.Strings2.Qw13L8xB());

            onResult?.Invoke(false);
        }

        /// <summary>
        /// Attaches the ad handlers to SdkManager's events, then calls RestartConfig and
        /// RegisterEventHandlers. Subscribing first means any of these events raised during the
        /// restart already reach the handlers. Each call adds the handlers again, so a second call
        /// makes every handler run twice per event.
        /// </summary>
        public static void SubscribeAdEvents()
        {
            SdkManager.InitCompleted2 += InitializeAdSdk;
            SdkManager.AdSourceLoaded += RouteAdSourceData;
            SdkManager.AdConfigReceived += DelegateCache.Instance.OnLayoutRefresh;
            SdkManager.InitCompleted += SetupTimeoutTimer;
            SdkManager.RestartConfig();
            RegisterEventHandlers();
        }

        /// <summary>
        /// Performs the same guarded setup as InitializeSdkOnce and differs only in its warning
        /// text and host object name. Because it shares isInitialized with that method, only the
        /// first of the two to run performs the setup.
        /// </summary>
        private static void InitializeSdkDuringLaunch()
        {
            if (isInitialized)
            {
                DebugLogger.LogWarningReport(Localization.Strings2.cwc());
                return;
            }

            if (Object.FindObjectOfType(typeof(PrisaZaADCOMPONENT)) == null)
            {
                var host = new GameObject(Localization.Strings2.O39oMd6c());
                host.AddComponent<PrisaZaADCOMPONENT>();
                Object.DontDestroyOnLoad(host);
            }

            isInitialized = true;

            WireUpShowEvents();
            auctionState = new Tally { Total = 0 };
        }

        /// <summary>
        /// Runs the record-collecting auction over appOpenAdapters, like ChooseTopNativeBid but
        /// with a negative runner-up start. A single entry reports its own record and returns
        /// without a Measurement.
        /// </summary>
        private static IPaymentCanceller RankNativeBids()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.QxZSPhjo(), appOpenAdapters.Count));
            if (appOpenAdapters.Count <= 0)
            {
                return null;
            }

            var records = new List<TextRecord>();
            var firstRecord = appOpenAdapters[0].GetStatus();
            records.Add(firstRecord);

            if (appOpenAdapters.Count == 1)
            {
                ReportAuctionWinner(records, firstRecord);
                return appOpenAdapters[0];
            }

            var bestIndex = 0;
            var bestBid = appOpenAdapters[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.xSlybR45(),
                appOpenAdapters[0].GetReference(), appOpenAdapters[bestIndex].GetStatus().Title,
                appOpenAdapters[bestIndex].GetStatus().Header, bestBid));

            // Example: bids [0, 2, 0]. At i=1, 2 becomes best and 0 at index 0 becomes second. At
            // i=2 the bid of 0 is not above 0, so the runner-up stays index 0.
            var secondBid = -3907d;
            var secondIndex = 0;
            for (var i = 1; i < appOpenAdapters.Count; i++)
            {
                var bid = appOpenAdapters[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.sqL6ORuw(),
                    appOpenAdapters[i].GetReference(), appOpenAdapters[i].GetStatus().Title,
                    appOpenAdapters[i].GetStatus().Header, bid));

                if (bid > bestBid)
                {
                    secondBid = bestBid;
                    secondIndex = bestIndex;
                    bestIndex = i;
                    bestBid = bid;
                }
                else if (bid > secondBid && !bid.Equals(bestBid))
                {
                    secondBid = bid;
                    secondIndex = i;
                }

                records.Add(appOpenAdapters[i].GetStatus());
            }

            var winner = appOpenAdapters[bestIndex];
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.bSc1MCbJ(),
                winner.GetReference(), winner.GetStatus().Title, winner.GetStatus().Header, bestBid));

            var winnerRecord = winner.GetStatus();
            ReportAuctionWinner(records, winnerRecord);

            var measurement = new Measurement(bestBid, winner.GetStatus().Header, secondBid,
                appOpenAdapters[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.mS7HDJhQ() + measurement.FormatDense() +
                                       Localization.Strings2.qMVb8eq0());

            NotifyNetworksOfWinner(winner, bestBid, Localization.Strings2.ZWdqilr2(), measurement);
            return winner;
        }

        private static void NoOpListener()
        {
        }

        /// <summary>
        /// Runs an interstitial auction with the same steps as ChooseTopInterstitialBid: every
        /// adapter's record is collected, the earliest highest bid wins, and a Measurement of best
        /// and runner-up goes to NotifyNetworksOfWinner.
        /// </summary>
        private static IPaymentSession RankInterstitialBids()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.cvr(), interstitialAds.Count));
            if (interstitialAds.Count <= 0)
            {
                return null;
            }

            var records = new List<TextRecord>();
            var firstRecord = interstitialAds[0].GetStatus();
            records.Add(firstRecord);

            if (interstitialAds.Count == 1)
            {
                ReportAuctionWinner(records, firstRecord);
                return interstitialAds[0];
            }

            var bestIndex = 0;
            var bestBid = interstitialAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.ZkBxtmji(),
                interstitialAds[0].GetReference(), interstitialAds[bestIndex].GetStatus().Title,
                interstitialAds[bestIndex].GetStatus().Header, bestBid));

            // If every later bid equals the first, the runner-up keeps this start value and index
            // 0, so the Measurement pairs the winner's header with itself.
            var secondBid = -5081d;
            var secondIndex = 0;
            for (var i = 1; i < interstitialAds.Count; i++)
            {
                var bid = interstitialAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.PwsnQIgP(),
                    interstitialAds[i].GetReference(), interstitialAds[i].GetStatus().Title,
                    interstitialAds[i].GetStatus().Header, bid));

                if (bid > bestBid)
                {
                    secondBid = bestBid;
                    secondIndex = bestIndex;
                    bestIndex = i;
                    bestBid = bid;
                }
                else if (bid > secondBid && !bid.Equals(bestBid))
                {
                    secondBid = bid;
                    secondIndex = i;
                }

                records.Add(interstitialAds[i].GetStatus());
            }

            var winner = interstitialAds[bestIndex];
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.k7p1xMDL(),
                winner.GetReference(), winner.GetStatus().Title, winner.GetStatus().Header, bestBid));

            var winnerRecord = winner.GetStatus();
            ReportAuctionWinner(records, winnerRecord);

            var measurement = new Measurement(bestBid, winner.GetStatus().Header, secondBid,
                interstitialAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.LOoBgApJ() + measurement.FormatDense() +
                                       Localization.Strings2.fnF8ib9A());

            NotifyNetworksOfWinner(winner, bestBid, Localization.Strings2.mHPH8SJO(), measurement);
            return winner;
        }

        /// <summary>
        /// Another banner auction of the same shape. Here the runner-up starts at 0, so a losing
        /// bid of 0 or below leaves secondIndex at 0 and the winner's own header may be reported as
        /// second.
        /// </summary>
        private static IPaymentNotifier PickBannerAuctionWinner()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.IvIEuwcm(), bannerAds.Count));
            if (bannerAds.Count <= 0)
            {
                return null;
            }

            if (bannerAds.Count == 1)
            {
                return bannerAds[0];
            }

            var bestIndex = 0;
            var bestBid = bannerAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.AkYBETXe(),
                bannerAds[0].GetReference(), bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header, bestBid));

            var secondBid = 0d;
            var secondIndex = 0;
            for (var i = 1; i < bannerAds.Count; i++)
            {
                var bid = bannerAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.BANfzFBQ(),
                    bannerAds[i].GetReference(), bannerAds[i].GetStatus().Title,
                    bannerAds[i].GetStatus().Header, bid));

                if (bid > bestBid)
                {
                    secondBid = bestBid;
                    secondIndex = bestIndex;
                    bestIndex = i;
                    bestBid = bid;
                }
                else if (bid > secondBid && !bid.Equals(bestBid))
                {
                    secondBid = bid;
                    secondIndex = i;
                }
            }

            var winner = bannerAds[bestIndex];
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.di0tXLUZ(),
                winner.GetReference(), winner.GetStatus().Title, winner.GetStatus().Header, bestBid));

            var measurement = new Measurement(bestBid, winner.GetStatus().Header, secondBid,
                bannerAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.zH6FmMwh() + measurement.FormatDense() +
                                       Localization.Strings2.QmMW4J8l());

            NotifyNetworksOfWinner(winner, bestBid, Localization.Strings2.w6RPZt58(), measurement);
            return winner;
        }

        private static void NoOpEventHandler()
        {
        }

        /// <summary>
        /// Passes one AdSourceData to two loaders in turn, each given
        /// DelegateCache.Instance.RegisterAdLists as its callback. An exception from the first call
        /// prevents the second from running.
        /// </summary>
        private static void RouteAdSourceData(AdSourceData adSource)
        {
            NetworkState.LoadAdSources(adSource, DelegateCache.Instance.RegisterAdLists);
            BigoAdsManager.LoadInterstitialAdsAlt(adSource, DelegateCache.Instance.RegisterAdLists);
        }

        /// <summary>
        /// Follows the same path as ShowRewardedAd: level event, empty check on rewardedAds, a unit
        /// from FindBestNativeUnit, and ProcessPayment with both callbacks. Failures report false
        /// through onResult only. The two methods differ only in their log and event strings.
        /// </summary>
        public static void ShowRewardedAdWithFallback(string placement = null,
            Action<bool> onResult = null,
            Action onClosed = null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.ActionKey.ToString(), placement,
                Localization.Strings2.cvx(), Localization.Strings2.XuDVsVW2());

            if (rewardedAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(Localization.Strings2.eLnsJlax());

                onResult?.Invoke(false);

                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), placement,
                    Localization.Strings2.d7anQfLZ(), Localization.Strings2.Qm6Jg4DL());
                return;
            }

            var ad = FindBestNativeUnit();

            if (ad != null)
            {
                DebugLogger.LogInfoPortion(Localization.Strings2.q4UA8uQs());
                ad.ProcessPayment(placement, onResult, onClosed);
                return;
            }

            EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), placement,
                Localization.Strings2.U4C6ZIec(), Localization.Strings2.XKlve9zR());
            DebugLogger.LogErrorText(Localization.Strings2.vK9BTfap());

            onResult?.Invoke(false);
        }

        /// <summary>
        /// Returns false without picking when interstitialAds is empty. Otherwise it consults the
        /// same picker as ShowInterstitial3 and returns true only when that pick reports
        /// IsAvailable.
        /// </summary>
        public static bool HasInterstitialLoaded()
        {
            if (interstitialAds.Count <= 0)
            {
                return false;
            }

            var ad = PickRewardedByBid();
            // && short-circuits, so IsAvailable is never called on a null pick.
            return ad != null && ad.IsAvailable();
        }

        /// <summary>
        /// Logs, then starts ad initialization through AdsInitializer.StartAdsInit with
        /// DelegateCache.Instance.LogAndRegisterFullSet as the callback. RegisterResumeHandler
        /// performs the same two steps with a different log string.
        /// </summary>
        private static void RegisterStartupHandler()
        {
            DebugLogger.LogInfoPortion(Localization.Strings2.HssCd57P());
            AdsInitializer.StartAdsInit(DelegateCache.Instance.LogAndRegisterFullSet);
        }

        /// <summary>
        /// Makes the same StartAdsInit call as RegisterStartupHandler, after its own log line.
        /// </summary>
        private static void RegisterResumeHandler()
        {
            DebugLogger.LogInfoPortion(Localization.Strings2.CRbVo03W());
            AdsInitializer.StartAdsInit(DelegateCache.Instance.LogAndRegisterFullSet);
        }
    }
}
