/*
 * Routes show requests for rewarded, interstitial and app-open ads to the adapter in a shared
 * static list that bids highest, and feeds those lists from several ad networks at start-up. Each
 * public Show method sends a level event first. If its list is empty or nothing is picked, it
 * invokes the caller's callback and sends a settings event; otherwise it hands the slot and
 * callback to the picked adapter. The private pickers scan a list for the highest and
 * second-highest GetAmount, report the candidates, build a Measurement from both prices and tell
 * the adapters in that list whether they won. The start-up helpers fill the lists through network
 * callbacks, so a picker sees only adapters already added.
 */
using System.Collections.Generic;
using System;
using System.Globalization;
using Strings;
using UnityEngine;
using UnityTimer;
using Application = UnityEngine.Application;
using DeviceType = UnityEngine.DeviceType;

namespace AdSdk
{
    public partial class PrisaZaADCOMPONENT : MonoBehaviour
    {
        #region 激励

        /// <summary>
        /// Checks interstitialAds, not rewardedAds, and picks with PickRewardedByBid, which reads
        /// the same list. When no ad can be shown, the callback still runs at once, so a caller
        /// waiting on it carries on without an ad. Otherwise the callback goes to ExecuteCommand,
        /// and the adapter decides when it runs.
        /// </summary>
        public static void ShowRewardedAd(string slotId=null, Action action=null)
        {
            // Sent on every call, before the list check, so it fires even when no ad is shown.
            EventReporter.SendLevelEvent(EventReporter.EventKeys.LabelKey.ToString(), slotId, StringTable.Gj1MfqEj(), StringTable.vEiiqNJk());
            // Empty list: log a warning, run the callback, send a settings event and stop. This
            // branch has its own log and event strings.
            if (interstitialAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(StringTable.uI0brH8a());
                if (action!=null) action.Invoke();
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.LabelKey.ToString(), slotId, StringTable.y3ukqPVd(), StringTable.vBBRvPHP());
                return;
            }
            // Picking is not a pure query: it also reports every candidate and notifies the list's
            // adapters of the result, even if the show later does nothing.
            IPaymentSession bestReward = PickRewardedByBid();
            if (bestReward != null)
            {
                // From here the slot id and callback belong to the adapter.
                bestReward.ExecuteCommand(slotId, action);
            }
            else
            {
                DebugLogger.LogErrorText(StringTable.nSe4LJ5H());
                if (action!=null) action.Invoke();
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.LabelKey.ToString(), slotId, StringTable.ThPrMh7m(), StringTable.vIWVj5Sx());
            }
        }

        /// <summary>
        /// Same steps as ShowRewardedAd over the same list and picker; only the string-table
        /// entries for logs and events differ.
        /// </summary>
        public static void ShowRewardedAdWithTag(string slotId=null, Action action=null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.LabelKey.ToString(), slotId, StringTable.W6Byur0Y(), StringTable.cvm());
            if (interstitialAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(StringTable.DCDudTUK());
                if (action!=null) action.Invoke();
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.LabelKey.ToString(), slotId, StringTable.jE5GxKQJ(), StringTable.awcut43o());
                return;
            }
            IPaymentSession bestReward = PickRewardedByBid();
            if (bestReward != null)
            {
                bestReward.ExecuteCommand(slotId, action);
            }
            else
            {
                DebugLogger.LogErrorText(StringTable.cOoXKCOM());
                if (action!=null) action.Invoke();
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.LabelKey.ToString(), slotId, StringTable.d_jyYHGM(), StringTable.P9uiEADT());
            }
        }

        #endregion

        #region 插屏

        /// <summary>
        /// Uses appOpenAdapters as its candidate list and SelectBannerByZeroFloor to choose, then
        /// passes the callback to the picked adapter's Cancel. There is no slot id, so the events
        /// carry fixed string-table values in that position.
        /// </summary>
        public static void ShowInterstitial(Action action=null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.CategoryKey.ToString(), StringTable.cwh(), StringTable.WdSU59OK(), StringTable.eP1Wv6Q5());
            // Empty list: warn, run the callback at once, report, and return without picking.
            if (appOpenAdapters.Count <= 0)
            {
                DebugLogger.LogWarningReport(StringTable.EmnNUljk());
                if (action!=null) action.Invoke();
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.CategoryKey.ToString(), StringTable.UMoYZw5f(), StringTable.YptB25Bx(), StringTable.qjJ1Kofg());
                return;
            }
            
            IPaymentCanceller bestInterstitial = SelectBannerByZeroFloor();
            if (bestInterstitial != null)
            {
                bestInterstitial.Cancel(action);
            }
            else
            {
                DebugLogger.LogErrorText(StringTable.cwi());
                if (action!=null) action.Invoke();
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.CategoryKey.ToString(), StringTable.Put1dUHj(), StringTable.mHvA7Vnq(), StringTable.E37j78hY());
            }
        }

        /// <summary>
        /// Returns true only when appOpenAdapters is non-empty and the adapter chosen by
        /// SelectBannerByZeroFloor reports IsAvailable. It runs the same selection as
        /// ShowInterstitial, so any side effects of that selection happen on every query.
        /// </summary>
        public static bool CanShowInterstitial()
        {
            if (appOpenAdapters.Count <= 0)
            {
                return false;
            }
            IPaymentCanceller bestInterstitial = SelectBannerByZeroFloor();
            return bestInterstitial != null && bestInterstitial.IsAvailable();
        }

        /// <summary>
        /// Same test as CanShowInterstitial, step for step. If the readiness rule changes, both
        /// must change together.
        /// </summary>
        public static bool IsInterstitialLoaded()
        {
            if (appOpenAdapters.Count <= 0)
            {
                return false;
            }
            IPaymentCanceller bestInterstitial = SelectBannerByZeroFloor();
            return bestInterstitial != null && bestInterstitial.IsAvailable();
        }
        
        #endregion

        #region 开屏

        /// <summary>
        /// Candidates come from rewardedAds, and FindBestNativeUnit chooses among them. Each
        /// failure branch here calls the Action&lt;bool&gt; with false. On success both callbacks
        /// go to ProcessPayment, so the adapter decides whether true is ever passed and when isShow
        /// runs.
        /// </summary>
        public static void ShowAppOpen(string slotId=null, Action<bool> action=null, Action isShow=null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.ActionKey.ToString(), slotId, StringTable.VkSDc7Cz(), StringTable.U4twzMZv());
            // Empty list: the callback gets false before the settings event is sent.
            if (rewardedAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(StringTable.uxjwvsKW());
                if (action!=null) action.Invoke(false);
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), slotId, StringTable.y9JTSNVK(), StringTable.W2jygkyS());
                return;
            }
            
            var bestAppOpenAd = FindBestNativeUnit();
            if (bestAppOpenAd != null)
            {
                DebugLogger.LogInfoPortion(StringTable.cvu());
                bestAppOpenAd.ProcessPayment(slotId,action,isShow);
            }
            else
            {
                // Here the settings event goes out before the error log and the false callback,
                // the reverse of the empty-list branch.
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), slotId, StringTable.w3kr9bpw(), StringTable.i1GWADpK());
                DebugLogger.LogErrorText(StringTable.Qw13L8xB());
                if (action!=null) action.Invoke(false);
            }
        }

        /// <summary>
        /// Same flow as ShowAppOpen, with different string-table entries for logs and events.
        /// </summary>
        public static void ShowAppOpenAd(string slotId=null, Action<bool> action=null, Action isShow=null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.ActionKey.ToString(), slotId, StringTable.cvx(), StringTable.XuDVsVW2());
            if (rewardedAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(StringTable.eLnsJlax());
                if (action!=null) action.Invoke(false);
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), slotId, StringTable.d7anQfLZ(), StringTable.Qm6Jg4DL());
                return;
            }
            
            var bestAppOpenAd = FindBestNativeUnit();
            if (bestAppOpenAd != null)
            {
                DebugLogger.LogInfoPortion(StringTable.q4UA8uQs());
                bestAppOpenAd.ProcessPayment(slotId,action,isShow);
            }
            else
            {
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), slotId, StringTable.U4C6ZIec(), StringTable.XKlve9zR());
                DebugLogger.LogErrorText(StringTable.vK9BTfap());
                if (action!=null) action.Invoke(false);
            }
        }

        /// <summary>
        /// Same flow again. Here GetString10 fills both event fields of the level event and sits in
        /// one field of each settings event, and cwf serves as both the warning text and an event
        /// field.
        /// </summary>
        public static void ShowAppOpenAdWithTag(string slotId=null, Action<bool> action=null, Action isShow=null)
        {
            EventReporter.SendLevelEvent(EventReporter.EventKeys.ActionKey.ToString(), slotId, StringTable.GetString10(), StringTable.GetString10());
            if (rewardedAds.Count <= 0)
            {
                DebugLogger.LogWarningReport(StringTable.cwf());
                if (action!=null) action.Invoke(false);
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), slotId, StringTable.GetString10(), StringTable.cwf());
                return;
            }
            
            var bestAppOpenAd = FindBestNativeUnit();
            if (bestAppOpenAd != null)
            {
                DebugLogger.LogInfoPortion(StringTable.wKVwfNar());
                bestAppOpenAd.ProcessPayment(slotId,action,isShow);
            }
            else
            {
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), slotId, StringTable.GetString10(), StringTable.omxYrsSp());
                DebugLogger.LogErrorText(StringTable.OV9ZRZ4a());
                if (action!=null) action.Invoke(false);
            }
        }

        /// <summary>
        /// True only if rewardedAds is non-empty and the unit chosen by FindBestNativeUnit reports
        /// IsAvailable. This is the same selection the app-open show methods run.
        /// </summary>
        public static bool IsAppOpenReady()
        {
            if (rewardedAds.Count <= 0)
            {
                return false;
            }
            var bestAppOpenAd = FindBestNativeUnit();
            return bestAppOpenAd != null && bestAppOpenAd.IsAvailable();
        }

        #endregion

        #region 帮助

        /// <summary>
        /// Sets up the timeout timer, then starts each network and subscribes to events in a fixed
        /// order of six calls. ReinitializeAdSdk repeats these calls exactly, so a change to one
        /// sequence has to be matched in the other.
        /// </summary>
        private static void InitializeAdSdk()
        {
            SetupTimeoutTimer();
            StartBigo();
            StartKwai();
            SubscribeSdkEvents();
            StartVosaco();
            SubscribeSessionEvents();
        }

        /// <summary>
        /// Nothing here clears the shared lists, so any adapters the network callbacks deliver
        /// again are appended after the existing entries.
        /// </summary>
        private static void ReinitializeAdSdk()
        {
            SetupTimeoutTimer();
            StartBigo();
            StartKwai();
            SubscribeSdkEvents();
            StartVosaco();
            SubscribeSessionEvents();
        }

        /// <summary>
        /// On iOS only: asks for tracking consent, then starts the SDK through a timer.
        /// </summary>
        static void InitOnAndroid()
        {
            // On any platform other than iPhone the method logs an error and returns before the
            // consent prompt and the timer.
            if (Application.platform!=RuntimePlatform.IPhonePlayer)
            {
                DebugLogger.LogErrorText(StringTable.zaiZLHOP());
                return;
            }
            // The handler is attached before the prompt, so a status change raised by the prompt
            // reaches it.
            TrackingAuthorization.AuthorizationChanged += DelegateCache.Instance.OnAuthorizationStatus;
            TrackingAuthorization.PromptTrackingConsent();
            // The timer calls InitializeSdkOnce, and its handle is kept in refreshTimer. In
            // UnityTimer the last two arguments are the loop and real-time flags, so this timer
            // fires once and is counted in unscaled time.
            refreshTimer = Timer.Register(-126f, InitializeSdkOnce, null, false, true);
        }

        private static void SubscribeSessionEvents()
        {
            // RegisterRewardedAndNative from DelegateCache is handed to the bootstrap as its
            // callback; that handler decides which lists are filled.
            SdkBootstrap.StartAlternateSession(DelegateCache.Instance.RegisterRewardedAndNative);
        }

        /// <summary>Starts Bigo: its interstitials, rewarded ads and splash join the lists.</summary>
        private static void StartBigo()
        {
            // Bigo delivers interstitials, rewarded ads and an optional splash in one callback.
            // The first two are appended in bulk. The splash joins appOpenAdapters, the list the
            // interstitial show path reads, only when it is not null.
            BigoAdsManager.InitializeBigo((interstitials, rewardeds, splash) =>
            {
                interstitialAds.AddRange(interstitials);
                rewardedAds.AddRange(rewardeds);
                if (splash != null)
                {
                    appOpenAdapters.Add(splash);
                }
            });
        }

        /// <summary>Starts Kwai.</summary>
        private static void StartKwai()
        {
            // Kwai results arrive through RegisterAdLists, the same handler used when ad sources
            // are loaded below.
            NetworkState.InitKwai(DelegateCache.Instance.RegisterAdLists);
        }

        /// <summary>Starts Vosaco.</summary>
        private static void StartVosaco()
        {
            // The lists' own Add methods are passed as delegates, bound to the list objects that
            // exist at this call. Each unit the network reports is appended directly, one at a
            // time, to interstitialAds or rewardedAds.
            AdController2.InitializeAds(interstitialAds.Add, rewardedAds.Add);
        }

        /// <summary>
        /// The three WireUp methods make the same StartAdsInit call with the same handler. Only the
        /// log entry differs: Init and Show share one string and Close uses its own.
        /// </summary>
        private static void WireUpInitEvents()
        {
            DebugLogger.LogInfoPortion(StringTable.jCphYUNz());
            AdsInitializer.StartAdsInit(DelegateCache.Instance.LogAndRegisterFullSet);
        }

        private static void WireUpShowEvents()
        {
            DebugLogger.LogInfoPortion(StringTable.jCphYUNz());
            AdsInitializer.StartAdsInit(DelegateCache.Instance.LogAndRegisterFullSet);
        }

        private static void WireUpCloseEvents()
        {
            DebugLogger.LogInfoPortion(StringTable.CRbVo03W());
            AdsInitializer.StartAdsInit(DelegateCache.Instance.LogAndRegisterFullSet);
        }

        /// <summary>
        /// Passes RegisterTextShapeSprite as the callback to AdMobManager.RetryAllAds.
        /// InitializeAdSdk runs this between the Kwai and Vosaco starts.
        /// </summary>
        private static void SubscribeSdkEvents()
        {
            AdMobManager.RetryAllAds(DelegateCache.Instance.RegisterTextShapeSprite);
        }

        /// <summary>
        /// RegisterImpressionSubscription, RefreshImpressionSubscription and
        /// ResetImpressionSubscription each make the same InitAppOpenAlt call with FeedTextItem, so
        /// they differ only in name.
        /// </summary>
        private static void RegisterImpressionSubscription()
        {
            AdMobManager.InitAppOpenAlt(DelegateCache.Instance.FeedTextItem);
        }

        private static void RefreshImpressionSubscription()
        {
            AdMobManager.InitAppOpenAlt(DelegateCache.Instance.FeedTextItem);
        }

        private static void ResetImpressionSubscription()
        {
            AdMobManager.InitAppOpenAlt(DelegateCache.Instance.FeedTextItem);
        }

        /// <summary>
        /// Loads one ad source through Kwai and then Bigo, and both feed their results to
        /// RegisterAdLists. RegisterAdSourceData below makes the same two calls in the same order.
        /// </summary>
        private static void LoadAdSource(AdSourceData adSourceData)
        {
            NetworkState.LoadAdSources(adSourceData, DelegateCache.Instance.RegisterAdLists);
            BigoAdsManager.LoadInterstitialAdsAlt(adSourceData, DelegateCache.Instance.RegisterAdLists);
        }

        private static void RegisterAdSourceData(AdSourceData adSourceData)
        {
            NetworkState.LoadAdSources(adSourceData, DelegateCache.Instance.RegisterAdLists);
            BigoAdsManager.LoadInterstitialAdsAlt(adSourceData, DelegateCache.Instance.RegisterAdLists);
        }

        #endregion 帮助
        
        #region ENCAPSULATE

        /// <summary>
        /// Picks the interstitialAds entry with the highest GetAmount, reports every candidate
        /// through ReportAuctionWinner and notifies the list of the result. It matches
        /// PickRewardedByBid except for its string-table entries, including the ad-type tag passed
        /// to NotifyNetworksOfWinner.
        /// </summary>
        private static IPaymentSession ChooseBestRewarded()
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.ZxiQ0p3X(), interstitialAds.Count));
            if (interstitialAds.Count <= 0)
            {
                return null;
            }
            List<TextRecord> adSourceData = new List<TextRecord>();
            // The first entry's record is collected before the loop, so the report list starts
            // with index 0 and then follows list order.
            TextRecord onlyOne = interstitialAds[0].GetStatus();
            adSourceData.Add(onlyOne);
            // A single candidate wins outright. It is reported, but no Measurement is built and
            // NotifyNetworksOfWinner is not called, so that adapter gets neither RegisterListener
            // nor UnregisterListener.
            if (interstitialAds.Count == 1)
            {
                ReportAuctionWinner(adSourceData,onlyOne);
                return interstitialAds[0];
            }
            
            int maximumPriceIndex = 0;
            double maxPrice = interstitialAds[maximumPriceIndex].GetAmount();
            DebugLogger.LogInfoPortion(String.Format(StringTable.LdiXsB81(),interstitialAds[0].GetReference(),interstitialAds[maximumPriceIndex].GetStatus().Title, interstitialAds[maximumPriceIndex].GetStatus().Header, maxPrice));
            // The runner-up starts at 0 with index 0. When all amounts are equal nothing replaces
            // these, so the Measurement reports 0 as the second price and the winner's own Header
            // as the runner-up.
            double minConfigReportPriceLimit = 0d;
            int preducceMaximumPriceIndex = 0;
            // Example with amounts 3, 5, 4. The scan starts with max 3 at index 0 and runner-up 0
            // at index 0. At i=1, 5 beats 3, so 3 at index 0 becomes the runner-up and 5 at index
            // 1 the max. At i=2, 4 is below 5 but above 3, so the runner-up becomes 4 at index 2.
            // The winner is index 1 at 5, with a second price of 4.
            for (int i = 1; i < interstitialAds.Count; i++)
            {
                double thisPrice = interstitialAds[i].GetAmount();
                DebugLogger.LogInfoPortion(String.Format(StringTable.ECLnMqmW(),interstitialAds[i].GetReference(),interstitialAds[i].GetStatus().Title, interstitialAds[i].GetStatus().Header, thisPrice));

                // The comparison is strict, so on a tie for the top price the earliest index keeps
                // the win.
                if (thisPrice > maxPrice)
                {
                    minConfigReportPriceLimit = maxPrice;
                    preducceMaximumPriceIndex = maximumPriceIndex;
                    maximumPriceIndex = i;
                    maxPrice = thisPrice;
                }
                else if (thisPrice>minConfigReportPriceLimit && !thisPrice.Equals(maxPrice))
                {
                    minConfigReportPriceLimit = thisPrice;
                    preducceMaximumPriceIndex = i;
                }
                // Every candidate's record is added, the winner's included, so the report covers
                // the whole list.
                adSourceData.Add(interstitialAds[i].GetStatus());
            }
            DebugLogger.LogInfoPortion(String.Format(StringTable.CK9aJeCS(),interstitialAds[maximumPriceIndex].GetReference(),interstitialAds[maximumPriceIndex].GetStatus().Title, interstitialAds[maximumPriceIndex].GetStatus().Header, maxPrice));
            var item = interstitialAds[maximumPriceIndex].GetStatus();
            ReportAuctionWinner(adSourceData,item);
            // Pairs the winning price and Header with the runner-up price and the Header found at
            // the runner-up index.
            var highFarmConfigReportData = new Measurement(maxPrice,interstitialAds[maximumPriceIndex].GetStatus().Header,minConfigReportPriceLimit,interstitialAds[preducceMaximumPriceIndex].GetStatus().Header) ;
            DebugLogger.LogInfoPortion(StringTable.ujUVkbBB() + highFarmConfigReportData.FormatDense() + StringTable.moCmNQbk());
            NotifyNetworksOfWinner(interstitialAds[maximumPriceIndex],maxPrice,StringTable.rkgz0Yw1(),highFarmConfigReportData);
            return interstitialAds[maximumPriceIndex];
        }

        /// <summary>
        /// Uses the same scan as ChooseBestRewarded over interstitialAds, and both rewarded show
        /// methods call it. Its tag, jX4EUqIP, is the same entry NotifyNetworksOfWinner tests for
        /// the interstitialAds loop, so every adapter in this list is told whether it won.
        /// </summary>
        private static IPaymentSession PickRewardedByBid()
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.ZavWcCzR(), interstitialAds.Count));
            if (interstitialAds.Count <= 0)
            {
                return null;
            }
            List<TextRecord> adSourceData = new List<TextRecord>();
            TextRecord onlyOne = interstitialAds[0].GetStatus();
            adSourceData.Add(onlyOne);
            if (interstitialAds.Count == 1)
            {
                ReportAuctionWinner(adSourceData,onlyOne);
                return interstitialAds[0];
            }
            
            int maximumPriceIndex = 0;
            double maxPrice = interstitialAds[maximumPriceIndex].GetAmount();
            // One format entry serves both the first candidate and every later one.
            DebugLogger.LogInfoPortion(String.Format(StringTable.jpS2pYaL(),interstitialAds[0].GetReference(),interstitialAds[maximumPriceIndex].GetStatus().Title, interstitialAds[maximumPriceIndex].GetStatus().Header, maxPrice));
            // Because the runner-up starts at 0, a non-winning amount of 0 or less cannot become
            // the second price unless a higher bid pushes it down from the top. For 5, -1 the
            // second price stays 0 at index 0.
            double minConfigReportPriceLimit = 0d;
            int preducceMaximumPriceIndex = 0;
            for (int i = 1; i < interstitialAds.Count; i++)
            {
                double thisPrice = interstitialAds[i].GetAmount();
                DebugLogger.LogInfoPortion(String.Format(StringTable.jpS2pYaL(),interstitialAds[i].GetReference(),interstitialAds[i].GetStatus().Title, interstitialAds[i].GetStatus().Header, thisPrice));

                if (thisPrice > maxPrice)
                {
                    minConfigReportPriceLimit = maxPrice;
                    preducceMaximumPriceIndex = maximumPriceIndex;
                    maximumPriceIndex = i;
                    maxPrice = thisPrice;
                }
                else if (thisPrice>minConfigReportPriceLimit && !thisPrice.Equals(maxPrice))
                {
                    minConfigReportPriceLimit = thisPrice;
                    preducceMaximumPriceIndex = i;
                }
                adSourceData.Add(interstitialAds[i].GetStatus());
            }
            DebugLogger.LogInfoPortion(String.Format(StringTable.cvo(),interstitialAds[maximumPriceIndex].GetReference(),interstitialAds[maximumPriceIndex].GetStatus().Title, interstitialAds[maximumPriceIndex].GetStatus().Header, maxPrice));
            var item = interstitialAds[maximumPriceIndex].GetStatus();
            ReportAuctionWinner(adSourceData,item);
            var highFarmConfigReportData = new Measurement(maxPrice,interstitialAds[maximumPriceIndex].GetStatus().Header,minConfigReportPriceLimit,interstitialAds[preducceMaximumPriceIndex].GetStatus().Header) ;
            DebugLogger.LogInfoPortion(StringTable.ulh2rsDC() + highFarmConfigReportData.FormatDense() + StringTable.cjg());
            // Each adapter in interstitialAds then gets RegisterListener or UnregisterListener
            // with this Measurement.
            NotifyNetworksOfWinner(interstitialAds[maximumPriceIndex],maxPrice,StringTable.jX4EUqIP(),highFarmConfigReportData);
            return interstitialAds[maximumPriceIndex];
        }
        
        /// <summary>
        /// The same scan over appOpenAdapters, but the runner-up starts at -3264 instead of 0.
        /// </summary>
        private static IPaymentCanceller PickInterstitialNetwork()
        { 
            DebugLogger.LogInfoPortion(string.Format(StringTable.mQ2ZntYU(), appOpenAdapters.Count));
            if (appOpenAdapters.Count <= 0)
            {
                return null;
            }
            List<TextRecord> adSourceData = new List<TextRecord>();
            TextRecord onlyOne = appOpenAdapters[0].GetStatus();
            adSourceData.Add(onlyOne);
            if (appOpenAdapters.Count == 1)
            {
                ReportAuctionWinner(adSourceData,onlyOne);
                return appOpenAdapters[0];
            }
            int maximumPriceIndex = 0;
            double maxPrice = appOpenAdapters[maximumPriceIndex].GetAmount();
            DebugLogger.LogInfoPortion(String.Format(StringTable.FNmYBmD5(),appOpenAdapters[0].GetReference(),appOpenAdapters[maximumPriceIndex].GetStatus().Title, appOpenAdapters[maximumPriceIndex].GetStatus().Header, maxPrice));
            // Any distinct lower amount above this start can become the second price, 0 included.
            // For 5, 0 it is 0 at index 1. When all amounts are equal, the Measurement carries
            // this starting value.
            double minConfigReportPriceLimit = -3264d;
            int preducceMaximumPriceIndex = 0;
            
            for (int i = 1; i < appOpenAdapters.Count; i++)
            {
                double thisPrice = appOpenAdapters[i].GetAmount();
                DebugLogger.LogInfoPortion(String.Format(StringTable.h9IEnhsS(),appOpenAdapters[i].GetReference(),appOpenAdapters[i].GetStatus().Title, appOpenAdapters[i].GetStatus().Header, thisPrice));

                if (thisPrice > maxPrice)
                {
                    minConfigReportPriceLimit = maxPrice;
                    preducceMaximumPriceIndex = maximumPriceIndex;
                    maximumPriceIndex = i;
                    maxPrice = thisPrice;
                }
                else if (thisPrice>minConfigReportPriceLimit && !thisPrice.Equals(maxPrice))
                {
                    minConfigReportPriceLimit = thisPrice;
                    preducceMaximumPriceIndex = i;
                }
                adSourceData.Add(appOpenAdapters[i].GetStatus());
            }
            DebugLogger.LogInfoPortion(String.Format(StringTable.H0PtWYYX(),appOpenAdapters[maximumPriceIndex].GetReference(),appOpenAdapters[maximumPriceIndex].GetStatus().Title, appOpenAdapters[maximumPriceIndex].GetStatus().Header, maxPrice));
            var item = appOpenAdapters[maximumPriceIndex].GetStatus();
            ReportAuctionWinner(adSourceData,item);
            var highFarmConfigReportData = new Measurement(maxPrice,appOpenAdapters[maximumPriceIndex].GetStatus().Header,minConfigReportPriceLimit,appOpenAdapters[preducceMaximumPriceIndex].GetStatus().Header) ;
            DebugLogger.LogInfoPortion(StringTable.JLw5KiNl() + highFarmConfigReportData.FormatDense() + StringTable.cvy());
            NotifyNetworksOfWinner(appOpenAdapters[maximumPriceIndex],maxPrice,StringTable.cvz(),highFarmConfigReportData);
            return appOpenAdapters[maximumPriceIndex];
        }

        /// <summary>
        /// Scans bannerAds like the pickers above, but it collects no records and never calls
        /// ReportAuctionWinner. A lone banner is returned with no price log and no notification.
        /// </summary>
        private static IPaymentNotifier PickBannerNetwork()
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.uoOo9jut(), bannerAds.Count));
            if (bannerAds.Count <= 0)
            {
                return null;
            }
            if (bannerAds.Count == 1)
            {
                return bannerAds[0];
            }
            int maximumPriceIndex = 0;
            double maxPrice = bannerAds[maximumPriceIndex].GetAmount();
            DebugLogger.LogInfoPortion(String.Format(StringTable.jFPoladC(),bannerAds[0].GetReference(),bannerAds[maximumPriceIndex].GetStatus().Title, bannerAds[maximumPriceIndex].GetStatus().Header, maxPrice));
            double minConfigReportPriceLimit = 0d;
            int preducceMaximumPriceIndex = 0;
            for (int i = 1; i < bannerAds.Count; i++)
            {
                double thisPrice = bannerAds[i].GetAmount();
                DebugLogger.LogInfoPortion(String.Format(StringTable.jFPoladC(),bannerAds[i].GetReference(),bannerAds[i].GetStatus().Title, bannerAds[i].GetStatus().Header, thisPrice));

                if (thisPrice > maxPrice)
                {
                    minConfigReportPriceLimit = maxPrice;
                    preducceMaximumPriceIndex = maximumPriceIndex;
                    maximumPriceIndex = i;
                    maxPrice = thisPrice;
                }
                else if (thisPrice>minConfigReportPriceLimit && !thisPrice.Equals(maxPrice))
                {
                    minConfigReportPriceLimit = thisPrice;
                    preducceMaximumPriceIndex = i;
                }
            }
            DebugLogger.LogInfoPortion(String.Format(StringTable.cvw(),bannerAds[maximumPriceIndex].GetReference(),bannerAds[maximumPriceIndex].GetStatus().Title, bannerAds[maximumPriceIndex].GetStatus().Header, maxPrice));
            var highFarmConfigReportData = new Measurement(maxPrice,bannerAds[maximumPriceIndex].GetStatus().Header,minConfigReportPriceLimit,bannerAds[preducceMaximumPriceIndex].GetStatus().Header) ;
            DebugLogger.LogInfoPortion(StringTable.h0RQwbhO() + highFarmConfigReportData.FormatDense() + StringTable.cjg());
            // The cvq tag is the one NotifyNetworksOfWinner tests for the bannerAds loop, so each
            // banner adapter is told whether it won.
            NotifyNetworksOfWinner(bannerAds[maximumPriceIndex],maxPrice,StringTable.cvq(),highFarmConfigReportData);
            return bannerAds[maximumPriceIndex];
        }

        /// <summary>
        /// Same as PickBannerNetwork except for the log strings, the ad-type tag and a runner-up
        /// start of -6094. That start lets 0 or negative amounts above it become the second price.
        /// </summary>
        private static IPaymentNotifier SelectBannerNetwork()
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.IvIEuwcm(), bannerAds.Count));
            if (bannerAds.Count <= 0)
            {
                return null;
            }
            if (bannerAds.Count == 1)
            {
                return bannerAds[0];
            }
            int maximumPriceIndex = 0;
            double maxPrice = bannerAds[maximumPriceIndex].GetAmount();
            DebugLogger.LogInfoPortion(String.Format(StringTable.AkYBETXe(),bannerAds[0].GetReference(),bannerAds[maximumPriceIndex].GetStatus().Title, bannerAds[maximumPriceIndex].GetStatus().Header, maxPrice));
            double minConfigReportPriceLimit = -6094d;
            int preducceMaximumPriceIndex = 0;
            for (int i = 1; i < bannerAds.Count; i++)
            {
                double thisPrice = bannerAds[i].GetAmount();
                DebugLogger.LogInfoPortion(String.Format(StringTable.BANfzFBQ(),bannerAds[i].GetReference(),bannerAds[i].GetStatus().Title, bannerAds[i].GetStatus().Header, thisPrice));

                if (thisPrice > maxPrice)
                {
                    minConfigReportPriceLimit = maxPrice;
                    preducceMaximumPriceIndex = maximumPriceIndex;
                    maximumPriceIndex = i;
                    maxPrice = thisPrice;
                }
                else if (thisPrice>minConfigReportPriceLimit && !thisPrice.Equals(maxPrice))
                {
                    minConfigReportPriceLimit = thisPrice;
                    preducceMaximumPriceIndex = i;
                }
            }
            DebugLogger.LogInfoPortion(String.Format(StringTable.di0tXLUZ(),bannerAds[maximumPriceIndex].GetReference(),bannerAds[maximumPriceIndex].GetStatus().Title, bannerAds[maximumPriceIndex].GetStatus().Header, maxPrice));
            var highFarmConfigReportData = new Measurement(maxPrice,bannerAds[maximumPriceIndex].GetStatus().Header,minConfigReportPriceLimit,bannerAds[preducceMaximumPriceIndex].GetStatus().Header) ;
            DebugLogger.LogInfoPortion(StringTable.zH6FmMwh() + highFarmConfigReportData.FormatDense() + StringTable.QmMW4J8l());
            NotifyNetworksOfWinner(bannerAds[maximumPriceIndex],maxPrice,StringTable.w6RPZt58(),highFarmConfigReportData);
            return bannerAds[maximumPriceIndex];
        }

        /// <summary>
        /// Tells the winning network of the given ad type that it won and every other network that it lost.
        /// </summary>
        private static void NotifyNetworksOfWinner(IPaymentGateway winner, double price, string adType, Measurement measurement)
        {
            // Each tag is tested in its own if, not else-if. The winner only has to be the same
            // object as one list entry; its declared type does not pick the loop.
            if (adType.Equals(StringTable.cvp()))
            {
                foreach (IPaymentProcessor ad in rewardedAds)
                {
                    // ReferenceEquals compares object identity, so an adapter that overrides
                    // Equals cannot be mistaken for the winner. If the same object is listed
                    // twice, it gets RegisterListener both times.
                    if (!ReferenceEquals(ad, winner))
                    {
                        // Losers get the same Measurement as the winner, with both the winning
                        // price and the runner-up price.
                        ad.UnregisterListener(measurement);
                    }
                    else
                    {
                        ad.RegisterListener(measurement);
                    }
                }
            }
            if (adType.Equals(StringTable.jX4EUqIP()))
            {
                // Entries are cast to IPaymentSession as the loop runs, so an entry not of that
                // type would throw here.
                foreach (IPaymentSession ad in interstitialAds)
                {
                    if (!ReferenceEquals(ad, winner))
                    {
                        ad.UnregisterListener(measurement);
                    }
                    else
                    {
                        ad.RegisterListener(measurement);
                    }
                }
            }
            if (adType.Equals(StringTable.cvq()))
            {
                foreach (IPaymentNotifier ad in bannerAds)
                {
                    if (!ReferenceEquals(ad, winner))
                    {
                        ad.UnregisterListener(measurement);
                    }
                    else
                    {
                        ad.RegisterListener(measurement);
                    }
                }
            }
            if (adType.Equals(StringTable.qYvXwUFn()))
            {
                foreach (IPaymentCanceller ad in appOpenAdapters)
                {
                    if (!ReferenceEquals(ad, winner))
                    {
                        ad.UnregisterListener(measurement);
                    }
                    else
                    {
                        ad.RegisterListener(measurement);
                    }
                }
            }
        }

        /// <summary>
        /// Reports every configured ad source and marks those sharing the winner's app id.
        /// </summary>
        /// <param name="adSourceData">Data source configuration</param>
        /// <param name="onlyOne">The winning source</param>
        private static void ReportAuctionResults(List<TextRecord> adSourceData,TextRecord onlyOne)
        {
            // Collects one event string for each record, then sends them all as a single event.
            List<string> splice = new List<string>();
            foreach (var adSource in adSourceData)
            {
                // Null records are skipped, not reported.
                if (adSource != null)
                {
                    // A source is flagged only when its own Author is non-empty and equal to the
                    // winner's. The winner is therefore flagged too unless its Author is empty,
                    // and two empty Authors never match.
                    bool bo = !String.IsNullOrEmpty(adSource.Author) && adSource.Author.Equals(onlyOne.Author);
                    // The invariant culture keeps 1.5 as 1.5, not 1,5, on devices whose locale
                    // uses a decimal comma.
                    string item = EventReporter.BuildEventJsonB(adSource.Notes, adSource.Author,
                        adSource.Header, adSource.Title, adSource.Amount.ToString(CultureInfo.InvariantCulture), bo,adSource.Summary);
                    splice.Add(item);
                }
            }

            Dictionary<string,string> ceshiData = new Dictionary<string, string>();
            // The strings go out as one JSON array under a single key. If the list was empty or
            // every record was null, the value is [].
            ceshiData.Add(StringTable.iPriHWIT(),Newtonsoft.Json.JsonConvert.SerializeObject(splice));
            EventReporter.SendDictionaryEventG(ceshiData);
        }
        

        #endregion
    }
}
