/*
 * Chooses which loaded ad unit to use for each of four static lists (rewardedAds, interstitialAds,
 * bannerAds and appOpenAdapters) by a highest-bid auction, and reports the outcome. Each FindBest
 * method walks one list, logs every unit's bid and tracks the highest and second-highest GetAmount
 * values. With two or more units it hands the winner and a Measurement of both prices to
 * NotifyNetworksOfWinner. The rewardedAds, interstitialAds and appOpenAdapters auctions also pass
 * every unit's status record to ReportAuctionWinner. ShowNativeAd and HasReadyNativeAd run the
 * rewardedAds auction and then show or query the winner, while EnsureInstance creates one
 * persistent component and resets the shared auctionState on its first call.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
using System.Globalization;

namespace AdSdk
{
    public partial class PrisaZaADCOMPONENT : MonoBehaviour
    {
        /// <summary>
        /// Runs the auction over rewardedAds and returns the highest bidder, or null when the list
        /// is empty. Every unit's GetStatus record is collected in list order and handed to
        /// ReportAuctionWinner together with the winner's record. Because the method reports and
        /// notifies, ShowNativeAd and HasReadyNativeAd both trigger these side effects whenever
        /// they call it.
        /// </summary>
        static IPaymentProcessor FindBestNativeUnit()
        {
            // The count is logged before the empty check, so empty lists are logged too.
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.uTBvV1Lj(), rewardedAds.Count));
            if (rewardedAds.Count <= 0)
            {
                return null;
            }
            List<TextRecord> records = new List<TextRecord>();
            TextRecord firstRecord = rewardedAds[0].GetStatus();
            records.Add(firstRecord);
            if (rewardedAds.Count == 1)
            {
                // With exactly one unit the lone record is reported as the winner and the unit is
                // returned without building a Measurement or calling NotifyNetworksOfWinner.
                ReportAuctionWinner(records, firstRecord);
                return rewardedAds[0];
            }
            // Unit 0 is the provisional winner, so the loop starts at index 1.
            int bestIndex = 0;
            double bestBid = rewardedAds[bestIndex].GetAmount();
            // Each Localization.Strings2 format string here receives four arguments; a placeholder
            // index above {3} would make string.Format throw FormatException.
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.WDOcDkYS(), new object[4]
            {
                rewardedAds[0].GetReference(),
                rewardedAds[bestIndex].GetStatus().Title,
                rewardedAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            // The runner-up starts at 0.0 with index 0. If no later bid beats 0.0 while differing
            // from the best, these values stay, and secondIndex points at unit 0 even when unit 0
            // is the winner; for example, bids [1.0, -2.0] end with best 1.0 at index 0 and second
            // 0.0 at index 0.
            double secondBid = 0.0;
            int secondIndex = 0;
            for (int i = 1; i < rewardedAds.Count; i++)
            {
                double bid = rewardedAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.WDOcDkYS(), new object[4]
                {
                    rewardedAds[i].GetReference(),
                    rewardedAds[i].GetStatus().Title,
                    rewardedAds[i].GetStatus().Header,
                    bid
                }));
                // The test is strictly greater, so a tie with the current best keeps the earlier
                // unit as winner. When the winner changes, the old best drops to second place. For
                // bids [2.0, 5.0, 3.0], i=1 makes best 5.0 at index 1 and second 2.0 at index 0;
                // at i=2 this test fails but the next one passes, so second becomes 3.0 at index
                // 2.
                if (bid > bestBid)
                {
                    secondBid = bestBid;
                    secondIndex = bestIndex;
                    bestIndex = i;
                    bestBid = bid;
                }
                else if (bid > secondBid && !bid.Equals(bestBid))
                {
                    // Reached only for a bid above the current second that does not equal the
                    // best, so a bid tied with the winner is never taken as the runner-up; bids
                    // [4.0, 4.0] leave secondBid at its starting value.
                    secondBid = bid;
                    secondIndex = i;
                }
                // A record is added for every unit whatever its bid, so records stays in the same
                // order as rewardedAds.
                records.Add(rewardedAds[i].GetStatus());
            }
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.uyIT_e_7(), new object[4]
            {
                rewardedAds[bestIndex].GetReference(),
                rewardedAds[bestIndex].GetStatus().Title,
                rewardedAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            TextRecord winnerRecord = rewardedAds[bestIndex].GetStatus();
            ReportAuctionWinner(records, winnerRecord);
            // Pairs the winning bid and the winner's Header with the second bid and the Header of
            // the unit at secondIndex.
            Measurement result = new Measurement(bestBid, rewardedAds[bestIndex].GetStatus().Header, secondBid, rewardedAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.MIjTfaBD() + result.FormatDense() + Localization.Strings2.cjg());
            // The cvp() type string passed here is the same key that NotifyUnitsOfResult tests
            // before it walks rewardedAds.
            NotifyNetworksOfWinner(rewardedAds[bestIndex], bestBid, Localization.Strings2.cvp(), result);
            return rewardedAds[bestIndex];
        }

        /// <summary>
        /// Runs the same highest-bid selection over bannerAds, but collects no status records and
        /// does not call ReportAuctionWinner. An empty list gives null. A single unit is returned
        /// at once, without a winner log or a call to NotifyNetworksOfWinner.
        /// </summary>
        static IPaymentNotifier FindBestInterstitial()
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
            int bestIndex = 0;
            double bestBid = bannerAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.AkYBETXe(), new object[4]
            {
                bannerAds[0].GetReference(),
                bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            // As in FindBestNativeUnit, the runner-up starts at 0.0 with index 0, so a tie or
            // all-negative later bids leave the second price at 0.0, taken from unit 0.
            double secondBid = 0.0;
            int secondIndex = 0;
            for (int i = 1; i < bannerAds.Count; i++)
            {
                double bid = bannerAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.BANfzFBQ(), new object[4]
                {
                    bannerAds[i].GetReference(),
                    bannerAds[i].GetStatus().Title,
                    bannerAds[i].GetStatus().Header,
                    bid
                }));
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
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.di0tXLUZ(), new object[4]
            {
                bannerAds[bestIndex].GetReference(),
                bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            // The second Header comes from bannerAds[secondIndex], which is the winner's own entry
            // when no runner-up was found and the winner is unit 0.
            Measurement result = new Measurement(bestBid, bannerAds[bestIndex].GetStatus().Header, secondBid, bannerAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.zH6FmMwh() + result.FormatDense() + Localization.Strings2.QmMW4J8l());
            // The w6RPZt58() type string identifies this list to NotifyNetworksOfWinner.
            NotifyNetworksOfWinner(bannerAds[bestIndex], bestBid, Localization.Strings2.w6RPZt58(), result);
            return bannerAds[bestIndex];
        }

        /// <summary>
        /// Performs the same bannerAds selection as FindBestInterstitial, with the same empty and
        /// single-unit exits. It differs only in the Localization.Strings2 log strings and in
        /// passing Ajmvgj9h() instead of w6RPZt58() as the type string.
        /// </summary>
        static IPaymentNotifier FindBestInterstitialFallback()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.cvs(), bannerAds.Count));
            if (bannerAds.Count <= 0)
            {
                return null;
            }
            if (bannerAds.Count == 1)
            {
                return bannerAds[0];
            }
            int bestIndex = 0;
            double bestBid = bannerAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.H_1ntCdq(), new object[4]
            {
                bannerAds[0].GetReference(),
                bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            double secondBid = 0.0;
            int secondIndex = 0;
            for (int i = 1; i < bannerAds.Count; i++)
            {
                double bid = bannerAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.NdkBgvA8(), new object[4]
                {
                    bannerAds[i].GetReference(),
                    bannerAds[i].GetStatus().Title,
                    bannerAds[i].GetStatus().Header,
                    bid
                }));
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
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.dAP8TDe_(), new object[4]
            {
                bannerAds[bestIndex].GetReference(),
                bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            Measurement result = new Measurement(bestBid, bannerAds[bestIndex].GetStatus().Header, secondBid, bannerAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.cvt() + result.FormatDense() + Localization.Strings2.SY0rkgot());
            NotifyNetworksOfWinner(bannerAds[bestIndex], bestBid, Localization.Strings2.Ajmvgj9h(), result);
            return bannerAds[bestIndex];
        }

        /// <summary>
        /// Sends one event that lists every bid. Each non-null record is turned into a JSON string
        /// by EventReporter.BuildEventJsonB, and those strings are serialized together into one
        /// JSON array and sent under a single dictionary key.
        /// </summary>
        static void ReportAuctionBids(List<TextRecord> records, TextRecord winner)
        {
            List<string> list = new List<string>();
            foreach (TextRecord item in records)
            {
                // Null records are skipped, so the event can hold fewer entries than records.
                if (item != null)
                {
                    // A record is flagged as the winner when its Author is non-empty and equals
                    // winner.Author, so several records sharing that author are all flagged.
                    // winner.Author is read only after the non-empty check, so winner must be
                    // non-null once any record has an Author.
                    bool isWinner = !string.IsNullOrEmpty(item.Author) && item.Author.Equals(winner.Author);
                    // InvariantCulture keeps the decimal separator a period on devices whose
                    // locale uses a comma, giving 1.5 rather than 1,5.
                    string item2 = EventReporter.BuildEventJsonB(item.Notes, item.Author, item.Header, item.Title, item.Amount.ToString(CultureInfo.InvariantCulture), isWinner, item.Summary);
                    list.Add(item2);
                }
            }
            Dictionary<string, string> dictionary = new Dictionary<string, string>();
            // Each element is already a JSON string, so Json.NET writes them as escaped string
            // values inside the array, not as nested objects.
            dictionary.Add(Localization.Strings2.FtXnO04b(), JsonConvert.SerializeObject(list));
            EventReporter.SendDictionaryEventG(dictionary);
        }

        /// <summary>
        /// Shows the highest-bidding rewardedAds unit for the given placement. A level event is
        /// always sent first. An empty list logs a warning, calls onComplete(false) and sends a
        /// settings event. Otherwise the auction picks a unit, and ProcessPayment receives the
        /// placement and both callbacks.
        /// </summary>
        public static void ShowNativeAd(string placement = null, Action<bool> onComplete = null, Action onShown = null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.ActionKey.ToString(), placement, Localization.Strings2.VkSDc7Cz(), Localization.Strings2.U4twzMZv());
            if (rewardedAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(Localization.Strings2.uxjwvsKW());
                // Both callbacks are optional, and the null check keeps a missing onComplete from
                // being invoked.
                if (onComplete != null)
                {
                    onComplete(false);
                }
                // This event is sent after the callback runs, so an exception thrown from
                // onComplete would stop it from being sent.
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), placement, Localization.Strings2.y9JTSNVK(), Localization.Strings2.W2jygkyS());
                return;
            }
            // FindBestNativeUnit checks the count again and also reports the auction, so every
            // show attempt produces auction logs and reports.
            IPaymentProcessor selected = FindBestNativeUnit();
            if (selected != null)
            {
                DebugLogger.LogInfoPortion(Localization.Strings2.cvu());
                // Both callbacks are passed on unchanged, so on this path this method does not
                // call onComplete itself.
                selected.ProcessPayment(placement, onComplete, onShown);
                return;
            }
            // On a null result the failure is reported as a settings event and an error log, and
            // then the caller hears false.
            EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), placement, Localization.Strings2.w3kr9bpw(), Localization.Strings2.i1GWADpK());
            DebugLogger.LogErrorText(Localization.Strings2.Qw13L8xB());
            if (onComplete != null)
            {
                onComplete(false);
            }
        }

        /// <summary>
        /// Follows the same steps, calls and event strings as ShowNativeAd, line for line.
        /// </summary>
        public static void ShowNativeAdAlternate(string placement = null, Action<bool> onComplete = null, Action onShown = null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.ActionKey.ToString(), placement, Localization.Strings2.VkSDc7Cz(), Localization.Strings2.U4twzMZv());
            if (rewardedAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(Localization.Strings2.uxjwvsKW());
                if (onComplete != null)
                {
                    onComplete(false);
                }
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), placement, Localization.Strings2.y9JTSNVK(), Localization.Strings2.W2jygkyS());
                return;
            }
            IPaymentProcessor selected = FindBestNativeUnit();
            if (selected != null)
            {
                DebugLogger.LogInfoPortion(Localization.Strings2.cvu());
                selected.ProcessPayment(placement, onComplete, onShown);
                return;
            }
            EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), placement, Localization.Strings2.w3kr9bpw(), Localization.Strings2.i1GWADpK());
            DebugLogger.LogErrorText(Localization.Strings2.Qw13L8xB());
            if (onComplete != null)
            {
                onComplete(false);
            }
        }

        /// <summary>
        /// Runs the start-up sequence in a fixed order: the timeout timer first, then two start
        /// calls, the SDK event subscription, a third start call, and the session event
        /// subscription last. RefreshAdSystems and ResetAdSystems run the same six calls in the
        /// same order.
        /// </summary>
        private static void InitializeAll()
        {
            SetupTimeoutTimer();
            StartBigo();
            StartKwai();
            SubscribeSdkEvents();
            StartVosaco();
            SubscribeSessionEvents();
        }

        private static void HandleEmptyCallbackA()
        {
        }

        /// <summary>
        /// Makes sure one persistent PrisaZaADCOMPONENT exists and prepares static state, but only
        /// on the first call. Later calls log a warning and return before WireUpShowEvents, so show
        /// events are wired only once and auctionState is not reset again.
        /// </summary>
        private static void EnsureInstance()
        {
            if (!isInitialized)
            {
                // FindObjectOfType returns null when no active instance is loaded, so an instance
                // already placed in a scene is reused rather than duplicated.
                if (FindObjectOfType(typeof(PrisaZaADCOMPONENT)) == null)
                {
                    GameObject gameObject = new GameObject(Localization.Strings2.JduO96JA());
                    gameObject.AddComponent<PrisaZaADCOMPONENT>();
                    // DontDestroyOnLoad keeps the new object and its component alive across scene
                    // loads.
                    DontDestroyOnLoad(gameObject);
                }
                // The flag is set before WireUpShowEvents runs, so a call made again during wiring
                // takes the warning branch.
                isInitialized = true;
            }
            else
            {
                DebugLogger.LogWarningReport(Localization.Strings2.cwk());
                return;
            }
            WireUpShowEvents();
            // auctionState is replaced by a fresh Tally whose Total starts at 0.
            auctionState = new Tally
            {
                Total = 0
            };
        }

        private static void HandleEmptyCallbackB()
        {
        }

        /// <summary>
        /// Runs the same six start-up calls, in the same order, as InitializeAll.
        /// </summary>
        private static void RefreshAdSystems()
        {
            SetupTimeoutTimer();
            StartBigo();
            StartKwai();
            SubscribeSdkEvents();
            StartVosaco();
            SubscribeSessionEvents();
        }

        /// <summary>
        /// Runs the auction over appOpenAdapters, built like FindBestNativeUnit. It returns null
        /// for an empty list and returns a single adapter right after reporting it. With more
        /// adapters, every adapter's status record goes to ReportAuctionWinner before the winner is
        /// notified.
        /// </summary>
        static IPaymentCanceller FindBestBanner()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.mQ2ZntYU(), appOpenAdapters.Count));
            if (appOpenAdapters.Count <= 0)
            {
                return null;
            }
            List<TextRecord> records = new List<TextRecord>();
            TextRecord firstRecord = appOpenAdapters[0].GetStatus();
            records.Add(firstRecord);
            if (appOpenAdapters.Count == 1)
            {
                ReportAuctionWinner(records, firstRecord);
                return appOpenAdapters[0];
            }
            int bestIndex = 0;
            double bestBid = appOpenAdapters[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.FNmYBmD5(), new object[4]
            {
                appOpenAdapters[0].GetReference(),
                appOpenAdapters[bestIndex].GetStatus().Title,
                appOpenAdapters[bestIndex].GetStatus().Header,
                bestBid
            }));
            // The runner-up starts at -9782.0, so any later bid above that which differs from the
            // best becomes second. Bids [1.0, -2.0] give second -2.0 at index 1, where a 0.0 start
            // would keep 0.0 at index 0.
            double secondBid = -9782.0;
            int secondIndex = 0;
            for (int i = 1; i < appOpenAdapters.Count; i++)
            {
                double bid = appOpenAdapters[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.h9IEnhsS(), new object[4]
                {
                    appOpenAdapters[i].GetReference(),
                    appOpenAdapters[i].GetStatus().Title,
                    appOpenAdapters[i].GetStatus().Header,
                    bid
                }));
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
                // As in FindBestNativeUnit, every adapter's record is added whether or not its bid
                // changed the ranking.
                records.Add(appOpenAdapters[i].GetStatus());
            }
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.H0PtWYYX(), new object[4]
            {
                appOpenAdapters[bestIndex].GetReference(),
                appOpenAdapters[bestIndex].GetStatus().Title,
                appOpenAdapters[bestIndex].GetStatus().Header,
                bestBid
            }));
            TextRecord winnerRecord = appOpenAdapters[bestIndex].GetStatus();
            ReportAuctionWinner(records, winnerRecord);
            Measurement result = new Measurement(bestBid, appOpenAdapters[bestIndex].GetStatus().Header, secondBid, appOpenAdapters[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.JLw5KiNl() + result.FormatDense() + Localization.Strings2.cvy());
            // The cvz() type string identifies the app-open list to NotifyNetworksOfWinner.
            NotifyNetworksOfWinner(appOpenAdapters[bestIndex], bestBid, Localization.Strings2.cvz(), result);
            return appOpenAdapters[bestIndex];
        }

        /// <summary>
        /// Matches FindBestInterstitial exactly: the same list, the same 0.0 runner-up start, and
        /// the same log and type strings.
        /// </summary>
        static IPaymentNotifier FindBestInterstitialRetry()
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
            int bestIndex = 0;
            double bestBid = bannerAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.AkYBETXe(), new object[4]
            {
                bannerAds[0].GetReference(),
                bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            double secondBid = 0.0;
            int secondIndex = 0;
            for (int i = 1; i < bannerAds.Count; i++)
            {
                double bid = bannerAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.BANfzFBQ(), new object[4]
                {
                    bannerAds[i].GetReference(),
                    bannerAds[i].GetStatus().Title,
                    bannerAds[i].GetStatus().Header,
                    bid
                }));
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
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.di0tXLUZ(), new object[4]
            {
                bannerAds[bestIndex].GetReference(),
                bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            Measurement result = new Measurement(bestBid, bannerAds[bestIndex].GetStatus().Header, secondBid, bannerAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.zH6FmMwh() + result.FormatDense() + Localization.Strings2.QmMW4J8l());
            NotifyNetworksOfWinner(bannerAds[bestIndex], bestBid, Localization.Strings2.w6RPZt58(), result);
            return bannerAds[bestIndex];
        }

        /// <summary>
        /// Runs the auction over interstitialAds using the same steps as FindBestNativeUnit.
        /// Records are reported, a single unit is returned at once, and the winner is passed on
        /// under the mHPH8SJO() type string.
        /// </summary>
        static IPaymentSession FindBestRewarded()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.cvr(), interstitialAds.Count));
            if (interstitialAds.Count <= 0)
            {
                return null;
            }
            List<TextRecord> records = new List<TextRecord>();
            TextRecord firstRecord = interstitialAds[0].GetStatus();
            records.Add(firstRecord);
            if (interstitialAds.Count == 1)
            {
                ReportAuctionWinner(records, firstRecord);
                return interstitialAds[0];
            }
            int bestIndex = 0;
            double bestBid = interstitialAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.ZkBxtmji(), new object[4]
            {
                interstitialAds[0].GetReference(),
                interstitialAds[bestIndex].GetStatus().Title,
                interstitialAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            // The runner-up starts at -1930.0. A tie such as [3.0, 3.0] leaves it there with
            // secondIndex 0, which is the winner's own index.
            double secondBid = -1930.0;
            int secondIndex = 0;
            for (int i = 1; i < interstitialAds.Count; i++)
            {
                double bid = interstitialAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.PwsnQIgP(), new object[4]
                {
                    interstitialAds[i].GetReference(),
                    interstitialAds[i].GetStatus().Title,
                    interstitialAds[i].GetStatus().Header,
                    bid
                }));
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
                // Every unit's record goes into the list given to ReportAuctionWinner, in list
                // order.
                records.Add(interstitialAds[i].GetStatus());
            }
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.k7p1xMDL(), new object[4]
            {
                interstitialAds[bestIndex].GetReference(),
                interstitialAds[bestIndex].GetStatus().Title,
                interstitialAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            TextRecord winnerRecord = interstitialAds[bestIndex].GetStatus();
            ReportAuctionWinner(records, winnerRecord);
            Measurement result = new Measurement(bestBid, interstitialAds[bestIndex].GetStatus().Header, secondBid, interstitialAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.LOoBgApJ() + result.FormatDense() + Localization.Strings2.fnF8ib9A());
            NotifyNetworksOfWinner(interstitialAds[bestIndex], bestBid, Localization.Strings2.mHPH8SJO(), result);
            return interstitialAds[bestIndex];
        }

        /// <summary>
        /// Creates DelegateCache.BidCallback from RegisterRewardedAndNative on first use and reuses
        /// it afterwards, so repeated calls hand SdkBootstrap.StartAlternateSession the same
        /// delegate instance.
        /// </summary>
        static void BindInterstitialEvents()
        {
            SdkBootstrap.StartAlternateSession(DelegateCache.BidCallback ?? (DelegateCache.BidCallback = DelegateCache.Instance.RegisterRewardedAndNative));
        }

        /// <summary>
        /// Makes the same call with the same cached BidCallback delegate as BindInterstitialEvents.
        /// </summary>
        static void BindBannerEvents()
        {
            SdkBootstrap.StartAlternateSession(DelegateCache.BidCallback ?? (DelegateCache.BidCallback = DelegateCache.Instance.RegisterRewardedAndNative));
        }

        static void HandleEmptyCallbackC()
        {
        }

        /// <summary>
        /// Logs, then passes AdsInitializer.StartAdsInit the DelegateCache.WinnerSelected delegate,
        /// which is built from LogAndRegisterFullSet on the first call and reused later.
        /// </summary>
        static void BindRewardedEvents()
        {
            DebugLogger.LogInfoPortion(Localization.Strings2.HssCd57P());
            AdsInitializer.StartAdsInit(DelegateCache.WinnerSelected ?? (DelegateCache.WinnerSelected = DelegateCache.Instance.LogAndRegisterFullSet));
        }

        /// <summary>
        /// Runs the same interstitialAds auction as FindBestRewarded, with a different runner-up
        /// start and different strings. jpS2pYaL() formats both the first-unit log and each loop
        /// log, and jX4EUqIP() is the type key that NotifyUnitsOfResult tests before walking
        /// interstitialAds.
        /// </summary>
        static IPaymentSession FindBestRewardedFallback()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.ZavWcCzR(), interstitialAds.Count));
            if (interstitialAds.Count <= 0)
            {
                return null;
            }
            List<TextRecord> records = new List<TextRecord>();
            TextRecord firstRecord = interstitialAds[0].GetStatus();
            records.Add(firstRecord);
            if (interstitialAds.Count == 1)
            {
                ReportAuctionWinner(records, firstRecord);
                return interstitialAds[0];
            }
            int bestIndex = 0;
            double bestBid = interstitialAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.jpS2pYaL(), new object[4]
            {
                interstitialAds[0].GetReference(),
                interstitialAds[bestIndex].GetStatus().Title,
                interstitialAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            // Starting at -5817.0, bids [2.0, 1.0] set second to 1.0 at index 1, and bids [2.0,
            // 2.0] leave it at -5817.0 with index 0.
            double secondBid = -5817.0;
            int secondIndex = 0;
            for (int i = 1; i < interstitialAds.Count; i++)
            {
                double bid = interstitialAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.jpS2pYaL(), new object[4]
                {
                    interstitialAds[i].GetReference(),
                    interstitialAds[i].GetStatus().Title,
                    interstitialAds[i].GetStatus().Header,
                    bid
                }));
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
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.cvo(), new object[4]
            {
                interstitialAds[bestIndex].GetReference(),
                interstitialAds[bestIndex].GetStatus().Title,
                interstitialAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            TextRecord winnerRecord = interstitialAds[bestIndex].GetStatus();
            ReportAuctionWinner(records, winnerRecord);
            Measurement result = new Measurement(bestBid, interstitialAds[bestIndex].GetStatus().Header, secondBid, interstitialAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.ulh2rsDC() + result.FormatDense() + Localization.Strings2.cjg());
            NotifyNetworksOfWinner(interstitialAds[bestIndex], bestBid, Localization.Strings2.jX4EUqIP(), result);
            return interstitialAds[bestIndex];
        }

        /// <summary>
        /// Makes the same call with the same cached BidCallback delegate as BindInterstitialEvents.
        /// </summary>
        static void BindNativeEvents()
        {
            SdkBootstrap.StartAlternateSession(DelegateCache.BidCallback ?? (DelegateCache.BidCallback = DelegateCache.Instance.RegisterRewardedAndNative));
        }

        /// <summary>
        /// Tells each unit of the list chosen by adType whether it won: the winner gets
        /// RegisterListener(result) and every other unit gets UnregisterListener(result). Units are
        /// compared to winner by reference, so a distinct object that is equal in value still
        /// counts as a loser. The four tests are separate ifs, so each block whose key equals
        /// adType runs, and an adType matching no key does nothing.
        /// </summary>
        static void NotifyUnitsOfResult(IPaymentGateway winner, double price, string adType, Measurement result)
        {
            // adType must be non-null, because Equals is called on it directly.
            if (adType.Equals(Localization.Strings2.cvp()))
            {
                foreach (IPaymentProcessor item in rewardedAds)
                {
                    if (item != winner)
                    {
                        // continue skips RegisterListener, so a losing unit receives only the
                        // unregister call.
                        item.UnregisterListener(result);
                        continue;
                    }
                    // Only the unit that is the same object as winner reaches this call.
                    item.RegisterListener(result);
                }
            }
            if (adType.Equals(Localization.Strings2.jX4EUqIP()))
            {
                foreach (IPaymentSession item2 in interstitialAds)
                {
                    if (item2 != winner)
                    {
                        item2.UnregisterListener(result);
                        continue;
                    }
                    item2.RegisterListener(result);
                }
            }
            if (adType.Equals(Localization.Strings2.cvq()))
            {
                foreach (IPaymentNotifier item3 in bannerAds)
                {
                    if (item3 != winner)
                    {
                        item3.UnregisterListener(result);
                        continue;
                    }
                    item3.RegisterListener(result);
                }
            }
            if (adType.Equals(Localization.Strings2.qYvXwUFn()))
            {
                foreach (IPaymentCanceller item4 in appOpenAdapters)
                {
                    if (item4 != winner)
                    {
                        item4.UnregisterListener(result);
                        continue;
                    }
                    item4.RegisterListener(result);
                }
            }
        }

        /// <summary>
        /// Performs the same bannerAds selection, with the same strings, as
        /// FindBestInterstitialFallback; only the runner-up start of -573.0 differs.
        /// </summary>
        static IPaymentNotifier FindBestInterstitialBackup()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.cvs(), bannerAds.Count));
            if (bannerAds.Count <= 0)
            {
                return null;
            }
            if (bannerAds.Count == 1)
            {
                return bannerAds[0];
            }
            int bestIndex = 0;
            double bestBid = bannerAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.H_1ntCdq(), new object[4]
            {
                bannerAds[0].GetReference(),
                bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            // With bids [3.0, -1.0], -1.0 fails the first test but is above -573.0 and differs
            // from 3.0, so second becomes -1.0 at index 1.
            double secondBid = -573.0;
            int secondIndex = 0;
            for (int i = 1; i < bannerAds.Count; i++)
            {
                double bid = bannerAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.NdkBgvA8(), new object[4]
                {
                    bannerAds[i].GetReference(),
                    bannerAds[i].GetStatus().Title,
                    bannerAds[i].GetStatus().Header,
                    bid
                }));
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
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.dAP8TDe_(), new object[4]
            {
                bannerAds[bestIndex].GetReference(),
                bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            Measurement result = new Measurement(bestBid, bannerAds[bestIndex].GetStatus().Header, secondBid, bannerAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.cvt() + result.FormatDense() + Localization.Strings2.SY0rkgot());
            NotifyNetworksOfWinner(bannerAds[bestIndex], bestBid, Localization.Strings2.Ajmvgj9h(), result);
            return bannerAds[bestIndex];
        }

        /// <summary>
        /// Answers only for the auction winner. It returns false when rewardedAds is empty or the
        /// auction returns null, and otherwise returns the winner's IsAvailable(), so an available
        /// lower bidder does not make it true. Each call runs the full auction, so it also produces
        /// the auction logs, reports and winner notification.
        /// </summary>
        public static bool HasReadyNativeAd()
        {
            if (rewardedAds.Count <= 0)
            {
                return false;
            }
            IPaymentProcessor selected = FindBestNativeUnit();
            if (selected == null)
            {
                return false;
            }
            return selected.IsAvailable();
        }

        /// <summary>
        /// Matches FindBestInterstitialFallback apart from a runner-up start of -9358.0.
        /// </summary>
        static IPaymentNotifier FindBestInterstitialLast()
        {
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.cvs(), bannerAds.Count));
            if (bannerAds.Count <= 0)
            {
                return null;
            }
            if (bannerAds.Count == 1)
            {
                return bannerAds[0];
            }
            int bestIndex = 0;
            double bestBid = bannerAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.H_1ntCdq(), new object[4]
            {
                bannerAds[0].GetReference(),
                bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            // With bids [5.0, 5.0] the tie leaves secondBid at -9358.0 and secondIndex 0, so the
            // Measurement takes both Headers from unit 0.
            double secondBid = -9358.0;
            int secondIndex = 0;
            for (int i = 1; i < bannerAds.Count; i++)
            {
                double bid = bannerAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.NdkBgvA8(), new object[4]
                {
                    bannerAds[i].GetReference(),
                    bannerAds[i].GetStatus().Title,
                    bannerAds[i].GetStatus().Header,
                    bid
                }));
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
            DebugLogger.LogInfoPortion(string.Format(Localization.Strings2.dAP8TDe_(), new object[4]
            {
                bannerAds[bestIndex].GetReference(),
                bannerAds[bestIndex].GetStatus().Title,
                bannerAds[bestIndex].GetStatus().Header,
                bestBid
            }));
            Measurement result = new Measurement(bestBid, bannerAds[bestIndex].GetStatus().Header, secondBid, bannerAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(Localization.Strings2.cvt() + result.FormatDense() + Localization.Strings2.SY0rkgot());
            NotifyNetworksOfWinner(bannerAds[bestIndex], bestBid, Localization.Strings2.Ajmvgj9h(), result);
            return bannerAds[bestIndex];
        }

        static void HandleEmptyCallbackD()
        {
        }

        /// <summary>
        /// Runs the same six start-up calls, in the same order, as InitializeAll and
        /// RefreshAdSystems.
        /// </summary>
        private static void ResetAdSystems()
        {
            SetupTimeoutTimer();
            StartBigo();
            StartKwai();
            SubscribeSdkEvents();
            StartVosaco();
            SubscribeSessionEvents();
        }
    }
}
