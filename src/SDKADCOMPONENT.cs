/*
 * Static part of a Unity MonoBehaviour that runs bid auctions over shared lists of ad adapters
 * (rewardedAds, interstitialAds, bannerAds, appOpenAdapters) and gives game code entry points to
 * show ads and check readiness. Each selector reads every adapter's GetAmount bid and keeps the
 * highest and the runner-up. It reports all candidates' GetStatus records as one JSON analytics
 * event, then passes a Measurement holding both prices to NotifyNetworksOfWinner before returning
 * the winner. ShowInterstitial2 and ShowRewardedWithCallbacks pick a unit, hand it the caller's
 * tag and callbacks, and call the close callback themselves when there is nothing to show. Setup
 * methods create one persistent host GameObject, guarded by the static isInitialized flag, and
 * connect SDK initialisation callbacks through DelegateCache.Instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Newtonsoft.Json;
using OPS.Obfuscator.Attribute;
using Strings;
using UnityEngine;
using static AdSdk.EventReporter;

namespace AdSdk
{
    public partial class PrisaZaADCOMPONENT : MonoBehaviour
    {
        /// <summary>
        /// Runs the app-open auction over appOpenAdapters. It returns null when the list is empty.
        /// With one adapter it reports and returns that adapter, with no Measurement and no winner
        /// notification. Otherwise it returns the adapter with the highest GetAmount bid, and ties
        /// go to the earliest index because only a strictly greater bid replaces the leader.
        /// </summary>
        private static IPaymentCanceller SelectBestAppOpenAd()
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.QxZSPhjo(), appOpenAdapters.Count));

            if (appOpenAdapters.Count <= 0)
                return null;
            List<TextRecord> records = new List<TextRecord>();
            // The first record is added before the count check so that the single-adapter report
            // still holds one candidate.
            var first = appOpenAdapters[0].GetStatus();
            records.Add(first);

            if (appOpenAdapters.Count == 1)
            {
                ReportAuctionWinner(records, first);
                return appOpenAdapters[0];
            }

            // Index 0 seeds the leader, so the loop starts at 1.
            var bestIndex = 0;
            var bestBid = appOpenAdapters[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(StringTable.xSlybR45(), appOpenAdapters[0].GetReference(),
                appOpenAdapters[bestIndex].GetStatus().Title, appOpenAdapters[bestIndex].GetStatus().Header, bestBid));

            // The runner-up starts at a negative constant. If every other bid ties the leader, it
            // is never replaced, and secondIndex stays 0, which is the winner's own index.
            var secondBid = -6928.0;
            var secondIndex = 0;

            for (var i = 1; i < appOpenAdapters.Count; i++)
            {
                var bid = appOpenAdapters[i].GetAmount();

                DebugLogger.LogInfoPortion(string.Format(StringTable.sqL6ORuw(), appOpenAdapters[i].GetReference(),
                    appOpenAdapters[i].GetStatus().Title, appOpenAdapters[i].GetStatus().Header, bid));

                // Trace with bids [2, 5, 3]. At i=1, 5 > 2, so 2 at index 0 drops to second and 5
                // at index 1 leads. At i=2, 3 is not above 5 but is above 2 and differs from 5, so
                // it becomes second at index 2.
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

                // Every adapter's record is collected in list order for the report, whatever its
                // bid.
                records.Add(appOpenAdapters[i].GetStatus());
            }

            DebugLogger.LogInfoPortion(string.Format(StringTable.bSc1MCbJ(), appOpenAdapters[bestIndex].GetReference(),
                appOpenAdapters[bestIndex].GetStatus().Title, appOpenAdapters[bestIndex].GetStatus().Header, bestBid));
            TextRecord winner = appOpenAdapters[bestIndex].GetStatus();
            ReportAuctionWinner(records, winner);

            // Pairs the winning bid and Header with the runner-up bid and Header. For the trace
            // above this is (5, Header of index 1, 3, Header of index 2).
            Measurement measurement = new Measurement(bestBid, appOpenAdapters[bestIndex].GetStatus().Header, secondBid,
                appOpenAdapters[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(StringTable.mS7HDJhQ() + measurement.FormatDense() + StringTable.qMVb8eq0());
            NotifyNetworksOfWinner(appOpenAdapters[bestIndex], bestBid, StringTable.ZWdqilr2(), measurement);
            return appOpenAdapters[bestIndex];
        }

        /// <summary>
        /// On the first call it makes sure a PrisaZaADCOMPONENT exists on a GameObject kept across
        /// scene loads, then sets isInitialized. Any later call only logs a warning and returns,
        /// before events are wired again.
        /// </summary>
        private static void EnsureHostObject()
        {
            if (!isInitialized)
            {
                // An instance already in the scene is reused, but the flag is still set, so no
                // second host is created later.
                if (FindObjectOfType(typeof(PrisaZaADCOMPONENT)) == null)
                {
                    var gameObject = new GameObject(StringTable.JduO96JA());
                    gameObject.AddComponent<PrisaZaADCOMPONENT>();
                    // DontDestroyOnLoad keeps the host and its component alive when scenes change.
                    DontDestroyOnLoad(gameObject);
                }

                isInitialized = true;
            }
            else
            {
                DebugLogger.LogWarningReport(StringTable.cwk());
                return;
            }
            
            // Show events are wired and the auction Tally reset to zero only on the first call,
            // because repeat calls return early above.
            WireUpShowEvents();
            auctionState = new Tally
            {
                Total = 0
            };
        }

        /// <summary>
        /// Empty body, so calling it has no effect.
        /// </summary>
        private static void ReservedAppOpenHook()
        {
           
        }

        /// <summary>
        /// Passes DelegateCache.Instance.RegisterRewardedAndNative to
        /// SdkBootstrap.StartAlternateSession as its callback. SubscribeAdLoadEvents makes the same
        /// call.
        /// </summary>
        private static void SubscribeLoadEvents()
        {
            SdkBootstrap.StartAlternateSession(DelegateCache.Instance.RegisterRewardedAndNative);
        }

        /// <summary>
        /// Logs, then starts ads initialisation with LogAndRegisterFullSet as the callback.
        /// SubscribeRewardedShowEvents does the same apart from its log text.
        /// </summary>
        private static void SubscribeInterstitialShowEvents()
        {
            DebugLogger.LogInfoPortion(StringTable.HssCd57P());
            AdsInitializer.StartAdsInit(DelegateCache.Instance.LogAndRegisterFullSet);
        }

        /// <summary>
        /// The timeout timer is set up before the Bigo, Kwai and Vosaco starts and the event
        /// subscriptions, which run in the order written.
        /// </summary>
        private static void InitializeAllSubsystems()
        {
            SetupTimeoutTimer();
            StartBigo();
            StartKwai();
            SubscribeSdkEvents();
            StartVosaco();
            SubscribeSessionEvents();
        }

        /// <summary>
        /// Prefers the first InterstitialAdController2 in interstitialAds when it reports
        /// IsAvailable. Otherwise, including when none is in the list, it defers to
        /// ShowBestInterstitial with the same tag and hide callback.
        /// </summary>
        [NotObfuscatedCause("Because the method might be a gui method.")]
        public static void ShowAdmobInter(string tag = null, Action hide = null)
        {
            InterstitialAdController2 admobInter = null;
            foreach (IPaymentSession module in interstitialAds)
            {
                if (module is InterstitialAdController2 controller)
                {
                    admobInter = controller;
                    // break keeps the first match in list order.
                    break;
                }
            }

            if (admobInter != null && admobInter.IsAvailable())
            {
                // This method sends the level event only on the direct path; the fallback branch
                // sends nothing here.
                SendLevelEvent(EventKeys.LabelKey.ToString(), tag, StringTable.GetString10(), StringTable.GetString10());
                DebugLogger.LogInfoPortion(StringTable.ZrUgcpi9());
                admobInter.ExecuteCommand(tag, hide);
            }
            else
            {
                ShowBestInterstitial(tag, hide);
            }
        }

        /// <summary>
        /// Passes FeedTextItem to AdMobManager.InitAppOpenAlt. RegisterAppOpenLoader makes the same
        /// call.
        /// </summary>
        private static void SubscribeStateChanges()
        {
            AdMobManager.InitAppOpenAlt(DelegateCache.Instance.FeedTextItem);
        }

        /// <summary>
        /// Builds the same per-candidate JSON report as ReportAuctionWinner, but sends it under the
        /// key from iPriHWIT.
        /// </summary>
        private static void ReportAuctionCandidates(List<TextRecord> records, TextRecord winner)
        {
            List<string> events = new List<string>();
            foreach (TextRecord record in records)
            {
                if (record == null) continue;
                var isWinner = !string.IsNullOrEmpty(record.Author) && record.Author.Equals(winner.Author);
                var json = BuildEventJsonB(record.Notes, record.Author, record.Header, record.Title,
                    record.Amount.ToString(CultureInfo.InvariantCulture), isWinner, record.Summary);
                events.Add(json);
            }

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            parameters.Add(StringTable.iPriHWIT(), JsonConvert.SerializeObject(events));
            SendDictionaryEventG(parameters);
        }

        /// <summary>
        /// With no interstitial adapters, or when PickRewardedByBid yields null, hide is invoked so
        /// the caller is not left waiting, and a settings event records the miss. Otherwise the
        /// chosen unit shows with the tag and hide callback.
        /// </summary>
        public static void ShowInterstitial2(string tag = null, Action hide = null)
        {
            SendLevelEvent(EventKeys.LabelKey.ToString(), tag, StringTable.W6Byur0Y(), StringTable.cvm());
            if (interstitialAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(StringTable.DCDudTUK());
                hide?.Invoke();
                SendSettingsEvent(EventKeys.LabelKey.ToString(), tag, StringTable.jE5GxKQJ(), StringTable.awcut43o());
                return;
            }

            // The result is typed IPaymentSession and shown through ExecuteCommand, the same call
            // ShowAdmobInter uses.
            IPaymentSession best = PickRewardedByBid();
            if (best != null)
            {
                best.ExecuteCommand(tag, hide);
            }
            else
            {
                DebugLogger.LogErrorText(StringTable.cOoXKCOM());
                hide?.Invoke();
                SendSettingsEvent(EventKeys.LabelKey.ToString(), tag, StringTable.d_jyYHGM(), StringTable.P9uiEADT());
            }
        }

        /// <summary>
        /// For each list whose format key equals adType, the winner gets
        /// RegisterListener(measurement) and every other adapter gets
        /// UnregisterListener(measurement). Adapters are matched to winner by reference through the
        /// interface comparison. adType must not be null, since Equals is called on it.
        /// </summary>
        private static void BroadcastAuctionResult(IPaymentGateway winner, double bid, string adType, Measurement measurement)
        {
            if (adType.Equals(StringTable.ERclSJXQ()))
            {
                foreach (IPaymentProcessor var in rewardedAds)
                {
                    if (var != winner)
                    {
                        var.UnregisterListener(measurement);
                    }
                    else
                    {
                        var.RegisterListener(measurement);
                    }
                }
            }


            // The format checks are separate ifs, so each compares adType with its own key
            // independently.
            if (adType.Equals(StringTable.LbeVWKwx()))
            {
                foreach (IPaymentSession var in interstitialAds)
                {
                    if (var != winner)
                    {
                        var.UnregisterListener(measurement);
                    }
                    else
                    {
                        var.RegisterListener(measurement);
                    }
                }
            }

            if (adType.Equals(StringTable.jEijKouh()))
            {
                foreach (IPaymentNotifier var in bannerAds)
                {
                    if (var != winner)
                    {
                        var.UnregisterListener(measurement);
                    }
                    else
                    {
                        var.RegisterListener(measurement);
                    }
                }
            }

            if (adType.Equals(StringTable.cwj()))
            {
                foreach (IPaymentCanceller var in appOpenAdapters)
                {
                    if (var != winner)
                    {
                        var.UnregisterListener(measurement);
                    }
                    else
                    {
                        var.RegisterListener(measurement);
                    }
                }
            }
        }


        /// <summary>
        /// Returns true only when rewardedAds is non-empty and FindBestNativeUnit returns a unit
        /// whose IsAvailable is true. CanShowRewarded has the same body.
        /// </summary>
        public static bool IsRewardedReady()
        {
            // The count is checked first, so FindBestNativeUnit is never asked about an empty
            // list.
            if (rewardedAds.Count <= 0)
            {
                return false;
            }

            IPaymentProcessor best = FindBestNativeUnit();
            return best != null && best.IsAvailable();
        }

        private static void ReservedRewardedHook()
        {
        }

        private static void SubscribeRewardedShowEvents()
        {
            DebugLogger.LogInfoPortion(StringTable.Mvqwy2om());
            AdsInitializer.StartAdsInit(DelegateCache.Instance.LogAndRegisterFullSet);
        }

        private static void RegisterAppOpenLoader()
        {
            AdMobManager.InitAppOpenAlt(DelegateCache.Instance.FeedTextItem);
        }

        public static bool CanShowRewarded()
        {
            if (rewardedAds.Count <= 0)
            {
                return false;
            }

            IPaymentProcessor best = FindBestNativeUnit();
            return best != null && best.IsAvailable();
        }

        /// <summary>
        /// Same flow as EnsureHostObject; only the GameObject name and warning text from
        /// StringTable differ. Both share isInitialized, so whichever runs first does the setup and
        /// the other only warns.
        /// </summary>
        private static void EnsureHostObjectInit()
        {
            if (!isInitialized)
            {
                if (FindObjectOfType(typeof(PrisaZaADCOMPONENT)) == null)
                {
                    var gameObject = new GameObject(StringTable.O39oMd6c());
                    gameObject.AddComponent<PrisaZaADCOMPONENT>();
                    DontDestroyOnLoad(gameObject);
                }

                isInitialized = true;
            }
            else
            {
                DebugLogger.LogWarningReport(StringTable.cwc());
                return;
            }

            WireUpShowEvents();
            auctionState = new Tally
            {
                Total = 0
            };
        }

        /// <summary>
        /// Same auction as SelectBestAppOpenAd, run over rewardedAds, returning the highest-bidding
        /// IPaymentProcessor.
        /// </summary>
        private static IPaymentProcessor SelectBestRewardedAd()
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.NV_qYgRq(), rewardedAds.Count));
            if (rewardedAds.Count <= 0)
                return null;
            List<TextRecord> records = new List<TextRecord>();
            var first = rewardedAds[0].GetStatus();
            records.Add(first);
            if (rewardedAds.Count == 1)
            {
                ReportAuctionWinner(records, first);
                return rewardedAds[0];
            }

            int bestIndex = 0;
            double bestBid = rewardedAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(StringTable.gBewCv5r(), rewardedAds[0].GetReference(),
                rewardedAds[bestIndex].GetStatus().Title, rewardedAds[bestIndex].GetStatus().Header, bestBid));

            // Tie trace with bids [4, 4]. The leader stays at index 0 because 4 is not above 4.
            // The second 4 is skipped as equal to the best, so the Measurement gets this starting
            // runner-up price and index 0's Header.
            double secondBid = -729.0;
            var secondIndex = 0;

            for (int i = 1; i < rewardedAds.Count; i++)
            {
                double bid = rewardedAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(StringTable.BrGc0XfV(), rewardedAds[i].GetReference(),
                    rewardedAds[i].GetStatus().Title,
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

            DebugLogger.LogInfoPortion(string.Format(StringTable.Ds5ChPLr(), rewardedAds[bestIndex].GetReference(),
                rewardedAds[bestIndex].GetStatus().Title, rewardedAds[bestIndex].GetStatus().Header, bestBid));
            var winner = rewardedAds[bestIndex].GetStatus();
            ReportAuctionWinner(records, winner);
            Measurement measurement = new Measurement(bestBid, rewardedAds[bestIndex].GetStatus().Header, secondBid,
                rewardedAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(StringTable.pWf9FcQm() + measurement.FormatDense() + StringTable.U81QJxXE());
            NotifyNetworksOfWinner(rewardedAds[bestIndex], bestBid, StringTable.XdpqYfmc(), measurement);
            return rewardedAds[bestIndex];
        }

        private static void ReservedInterstitialHook()
        {
        }

        /// <summary>
        /// Same app-open auction as SelectBestAppOpenAd. It logs both the seed and each loop
        /// candidate with the DkKpCxfv format.
        /// </summary>
        private static IPaymentCanceller PickAppOpenAd()
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.cwa(), appOpenAdapters.Count));
            if (appOpenAdapters.Count <= 0)
                return null;
            List<TextRecord> records = new List<TextRecord>();
            var first = appOpenAdapters[0].GetStatus();
            records.Add(first);
            if (appOpenAdapters.Count == 1)
            {
                ReportAuctionWinner(records, first);
                return appOpenAdapters[0];
            }

            int bestIndex = 0;
            double bestBid = appOpenAdapters[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(StringTable.DkKpCxfv(), appOpenAdapters[0].GetReference(),
                appOpenAdapters[bestIndex].GetStatus().Title, appOpenAdapters[bestIndex].GetStatus().Header, bestBid));

            double secondBid = -2587.0;
            var secondIndex = 0;

            for (int i = 1; i < appOpenAdapters.Count; i++)
            {
                double bid = appOpenAdapters[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(StringTable.DkKpCxfv(), appOpenAdapters[i].GetReference(),
                    appOpenAdapters[i].GetStatus().Title, appOpenAdapters[i].GetStatus().Header, bid));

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

            DebugLogger.LogInfoPortion(string.Format(StringTable.sKTSZi9G(), appOpenAdapters[bestIndex].GetReference(),
                appOpenAdapters[bestIndex].GetStatus().Title, appOpenAdapters[bestIndex].GetStatus().Header, bestBid));
            TextRecord winner = appOpenAdapters[bestIndex].GetStatus();
            ReportAuctionWinner(records, winner);
            Measurement measurement = new Measurement(bestBid, appOpenAdapters[bestIndex].GetStatus().Header, secondBid,
                appOpenAdapters[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(StringTable.QjTNDrAo() + measurement.FormatDense() + StringTable.cjg());
            NotifyNetworksOfWinner(appOpenAdapters[bestIndex], bestBid, StringTable.qYvXwUFn(), measurement);
            return appOpenAdapters[bestIndex];
        }

        private static void SubscribeAdLoadEvents()
        {
            SdkBootstrap.StartAlternateSession(DelegateCache.Instance.RegisterRewardedAndNative);
        }

        /// <summary>
        /// Calls onClosed(false) to signal no show when rewardedAds is empty or FindBestNativeUnit
        /// yields null. Otherwise the unit's ProcessPayment receives tag, onClosed and onRewarded
        /// and becomes responsible for calling them.
        /// </summary>
        public static void ShowRewardedWithCallbacks(string tag = null, Action<bool> onClosed = null, Action onRewarded = null)
        {
            SendLevelEvent(EventKeys.ActionKey.ToString(), tag, StringTable.WJLYsDht(), StringTable.XAipStxW());
            if (rewardedAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(StringTable.CPOQMFF_());
                onClosed?.Invoke(false);
                SendSettingsEvent(EventKeys.ActionKey.ToString(), tag, StringTable.JEEz0DNh(), StringTable.sG0oIMMt());
            }
            else
            {
                IPaymentProcessor best = FindBestNativeUnit();
                if (best != null)
                {
                    DebugLogger.LogInfoPortion(StringTable.WC7hnrbT());
                    best.ProcessPayment(tag, onClosed, onRewarded);
                }
                else
                {
                    // On this path the settings event is sent before the error log and the
                    // callback, the reverse of the empty-list branch.
                    SendSettingsEvent(
                        EventKeys.ActionKey.ToString(),
                        tag,
                        StringTable.jTD_jebg(),
                        StringTable.suOYd0A7()
                    );
                    DebugLogger.LogErrorText(StringTable.Oaf1OVKu());
                    onClosed?.Invoke(false);
                }
            }
        }

        /// <summary>
        /// All four handlers are attached before RestartConfig runs, so any of these events it
        /// raises reach them. Calling this method twice subscribes each handler twice, and each
        /// would then run twice per event.
        /// </summary>
        public static void SubscribeAdEvents3()
        {
            SdkManager.InitCompleted2 += InitializeAdSdk;
            SdkManager.AdSourceLoaded += RouteAdSourceData;
            SdkManager.AdConfigReceived += DelegateCache.Instance.OnLayoutRefresh;
            SdkManager.InitCompleted += SetupTimeoutTimer;
            SdkManager.RestartConfig();
            RegisterEventHandlers();
        }


        /// <summary>
        /// Same auction over interstitialAds, returning an IPaymentSession. The seed and loop logs
        /// share the jpS2pYaL format.
        /// </summary>
        private static IPaymentSession SelectBestInterstitial()
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.ZavWcCzR(), interstitialAds.Count));
            if (interstitialAds.Count <= 0)
                return null;
            List<TextRecord> records = new List<TextRecord>();
            var first = interstitialAds[0].GetStatus();
            records.Add(first);
            if (interstitialAds.Count == 1)
            {
                ReportAuctionWinner(records, first);
                return interstitialAds[0];
            }

            int bestIndex = 0;
            double bestBid = interstitialAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(StringTable.jpS2pYaL(), interstitialAds[0].GetReference(),
                interstitialAds[bestIndex].GetStatus().Title, interstitialAds[bestIndex].GetStatus().Header, bestBid));

            double secondBid = -8745.0;
            var secondIndex = 0;

            for (int i = 1; i < interstitialAds.Count; i++)
            {
                double bid = interstitialAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(StringTable.jpS2pYaL(), interstitialAds[i].GetReference(),
                    interstitialAds[i].GetStatus().Title, interstitialAds[i].GetStatus().Header, bid));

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

            DebugLogger.LogInfoPortion(string.Format(StringTable.cvo(), interstitialAds[bestIndex].GetReference(),
                interstitialAds[bestIndex].GetStatus().Title, interstitialAds[bestIndex].GetStatus().Header, bestBid));
            TextRecord winner = interstitialAds[bestIndex].GetStatus();
            ReportAuctionWinner(records, winner);
            Measurement measurement = new Measurement(bestBid, interstitialAds[bestIndex].GetStatus().Header, secondBid,
                interstitialAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(StringTable.ulh2rsDC() + measurement.FormatDense() + StringTable.cjg());
            NotifyNetworksOfWinner(interstitialAds[bestIndex], bestBid, StringTable.jX4EUqIP(), measurement);
            return interstitialAds[bestIndex];
        }


        /// <summary>
        /// Builds one JSON string per non-null record through BuildEventJsonB and flags each record
        /// whose non-empty Author equals winner.Author. It sends them as a single serialized array
        /// under one key. winner must be non-null whenever any record has a non-empty Author,
        /// because winner.Author is read then.
        /// </summary>
        private static void ReportAuctionWinner(List<TextRecord> records, TextRecord winner)
        {
            List<string> events = new List<string>();
            foreach (TextRecord record in records)
            {
                if (record == null) continue;
                // A record with a null or empty Author is never flagged, and several records
                // sharing the winner's Author are all flagged.
                var isWinner = !string.IsNullOrEmpty(record.Author) && record.Author.Equals(winner.Author);
                var json = BuildEventJsonB(record.Notes, record.Author, record.Header, record.Title,
                    record.Amount.ToString(CultureInfo.InvariantCulture), isWinner, record.Summary);
                events.Add(json);
            }

            Dictionary<string, string> parameters = new Dictionary<string, string>();
            // The list of JSON strings is serialized again, so the parameter value is a JSON array
            // of JSON strings.
            parameters.Add(StringTable.EZBNoqgw(), JsonConvert.SerializeObject(events));
            SendDictionaryEventG(parameters);
        }


        /// <summary>
        /// Same rewarded auction as SelectBestRewardedAd; only the log formats and the format
        /// string passed to NotifyNetworksOfWinner differ.
        /// </summary>
        private static IPaymentProcessor PickBestRewardedAd()
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.uTBvV1Lj(), rewardedAds.Count));
            if (rewardedAds.Count <= 0)
                return null;
            List<TextRecord> records = new List<TextRecord>();
            var first = rewardedAds[0].GetStatus();
            records.Add(first);
            if (rewardedAds.Count == 1)
            {
                ReportAuctionWinner(records, first);
                return rewardedAds[0];
            }

            int bestIndex = 0;
            double bestBid = rewardedAds[bestIndex].GetAmount();
            DebugLogger.LogInfoPortion(string.Format(StringTable.WDOcDkYS(), rewardedAds[0].GetReference(),
                rewardedAds[bestIndex].GetStatus().Title, rewardedAds[bestIndex].GetStatus().Header, bestBid));

            double secondBid = -9734.0;
            var secondIndex = 0;

            for (var i = 1; i < rewardedAds.Count; i++)
            {
                double bid = rewardedAds[i].GetAmount();
                DebugLogger.LogInfoPortion(string.Format(StringTable.WDOcDkYS(), rewardedAds[i].GetReference(),
                    rewardedAds[i].GetStatus().Title,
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

            DebugLogger.LogInfoPortion(string.Format(StringTable.uyIT_e_7(), rewardedAds[bestIndex].GetReference(),
                rewardedAds[bestIndex].GetStatus().Title, rewardedAds[bestIndex].GetStatus().Header, bestBid));
            var winner = rewardedAds[bestIndex].GetStatus();
            ReportAuctionWinner(records, winner);
            Measurement measurement = new Measurement(bestBid, rewardedAds[bestIndex].GetStatus().Header, secondBid,
                rewardedAds[secondIndex].GetStatus().Header);
            DebugLogger.LogInfoPortion(StringTable.MIjTfaBD() + measurement.FormatDense() + StringTable.cjg());
            NotifyNetworksOfWinner(rewardedAds[bestIndex], bestBid, StringTable.cvp(), measurement);
            return rewardedAds[bestIndex];
        }
    }
}
