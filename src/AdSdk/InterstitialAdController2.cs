/*
 * Wraps one Google Mobile Ads interstitial at a time: it loads the ad, shows it for a named
 * placement and reports each step of the ad's life through EventReporter and AnalyticsReporter. A
 * config must be set first, through SetAdConfig, Configure or another SetAdConfig* method.
 * Initialize must then run, because it builds the shared TextRecord and starts the first load, and
 * the reload methods dereference both adConfig and currentRecord. Loads finish in HandleLoaded,
 * which either schedules a retry after an exponential delay or stores the ad and subscribes the
 * private handlers to its events. Show calls keep one pending close callback; the close handler,
 * the show-failure handler or the not-ready branch invokes and clears it, and each of those paths
 * starts a new load.
 */
namespace AdSdk
{
    using GoogleMobileAds.Api;
    using Strings;
    using System;
    using System.Collections;
    using UnityEngine;

    /// <summary>
    /// All state is held in instance fields, so each instance manages its own ad and record; only
    /// AdFormat is static. IPaymentSession and IPaymentGateway are implemented through the public
    /// members below.
    /// </summary>
    public class InterstitialAdController2 : IPaymentSession, IPaymentGateway
    {
        /// <summary>
        /// Raised in HandleLoaded after the new ad is stored and its handlers are attached, and
        /// before retryAttempt is reset.
        /// </summary>
        public System.Action OnAdLoaded;
        /// <summary>
        /// Raised first in the failure branch of HandleLoaded, before the retry is scheduled; it
        /// fires once per failed attempt, including failed retries.
        /// </summary>
        public System.Action OnLoadFailed;
        /// <summary>
        /// Raised by HandleImpression before AdMobManager.LogStoredCountB runs.
        /// </summary>
        public System.Action OnAdImpression;
        /// <summary>
        /// Raised by HandleShowFailed before the pending close callback, so subscribers run ahead
        /// of the caller's callback.
        /// </summary>
        public System.Action OnShowFailed;
        /// <summary>
        /// Raised by HandleClosed ahead of the pending close callback and ahead of the reload.
        /// </summary>
        public System.Action OnAdClosed;
        /// <summary>
        /// Raised by HandleClicked; the pending close callback is left in place because a click
        /// does not end the show.
        /// </summary>
        public System.Action OnAdClicked;
        /// <summary>
        /// The currently loaded ad, or null before the first load and between a reload's Destroy
        /// and the load callback; every readiness check returns false while it is null.
        /// </summary>
        private InterstitialAd interstitialAd;
        /// <summary>
        /// Supplies InterstitialUnitId for every load request and report. Replacing it has no
        /// effect until the next reload.
        /// </summary>
        private DisplayRecord adConfig;
        /// <summary>
        /// Counts consecutive load failures so HandleLoaded can lengthen the retry delay; a
        /// successful load sets it back to 0.
        /// </summary>
        private int retryAttempt;
        /// <summary>
        /// One-shot callback for the current show call. A second show call made before the first ad
        /// closes overwrites it, so only the latest callback is invoked.
        /// </summary>
        private System.Action closeCallback;
        /// <summary>
        /// Shared record that carries the report fields; Author is rewritten on each reload and
        /// Amount on each paid event.
        /// </summary>
        private TextRecord currentRecord;
        /// <summary>
        /// Placement of the most recent show call; load, click and paid reports made later still
        /// send this value until another show call replaces it.
        /// </summary>
        private string placement;
        /// <summary>
        /// Per-load id from SessionUtility.GenerateGuidA, sent with each report so events from one
        /// load can be grouped.
        /// </summary>
        private string requestId;
        /// <summary>
        /// Realtime seconds when the current load started; HandleLoaded sends it with the finish
        /// time for the load-duration report.
        /// </summary>
        private float loadStartTime;

        /// <summary>
        /// The record must be built before the reload, because ReloadInterstitialEta writes
        /// currentRecord.Author. GetNowBid reads adConfig with ?., but the reload does not, so a
        /// missing config still throws here. Calling this again replaces the record, and any Amount
        /// set by earlier paid events is lost.
        /// </summary>
        public void Initialize()
        {
            DebugLogger.LogInfoPortion(StringTable.GetString38());
            this.currentRecord = GetNowBid();
            ReloadInterstitialEta();
        }

        /// <summary>
        /// Callback and placement are stored before the readiness check, so the close or failure
        /// handlers for this show, and the report in the else branch, all use this placement.
        /// </summary>
        public void ShowWithPlacement(string placementName, System.Action onClosed)
        {
            this.closeCallback = onClosed;
            this.placement = placementName;
            if (IsAvailable())
            {
                this.interstitialAd.Show();
            }
            else
            {
                // The reload runs before the report, so SendSettingsEvent carries the new load's
                // requestId and not the id of the ad that was unavailable. The caller's callback
                // runs synchronously here, before this method returns.
                this.ReloadInterstitialEta();
                this.closeCallback?.Invoke();
                this.closeCallback = null;
                EventReporter.SendSettingsEvent(this.currentRecord.Notes, this.placement, this.requestId, StringTable.GetString46());
            }
        }

        /// <summary>
        /// Null-safe readiness check that differs from IsAvailable only in the message it logs.
        /// </summary>
        public bool IsInterstitialReady()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString41());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        /// <summary>
        /// Ignores the measurement and only logs; the other LogSignal* methods, RegisterListener
        /// and UnregisterListener do the same with different table strings.
        /// </summary>
        public void LogSignalOne(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString74());
        }

        /// <summary>
        /// Each paid event overwrites Amount, so later clicks, failures and the reward getters
        /// report the latest value. The two reports carry the same fields, except that
        /// EventReporter gets the amount formatted by FormatValueC and AnalyticsReporter gets the
        /// raw double.
        /// </summary>
        private void HandleAdPaid(AdValue adValue)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetString89(), adValue.Precision, adValue.CurrencyCode, adValue.Value));
            this.currentRecord.Amount = AdMobManager.ScaleByMillion(adValue.Value);
            EventReporter.SendMissionEventB(this.currentRecord.Notes, this.placement, this.requestId, AdFormat, this.adConfig.InterstitialUnitId, AdMobManager.FormatValueC(this.currentRecord.Amount), this.currentRecord.Summary, this.currentRecord.Category, StringTable.GetString10());
            AnalyticsReporter.TrackRevenue(this.currentRecord.Notes, this.placement, this.requestId, AdFormat, this.adConfig.InterstitialUnitId, this.currentRecord.Amount, this.currentRecord.Summary, this.currentRecord.Category, StringTable.GetString10());
        }

        /// <summary>
        /// When currentRecord is null (before Initialize), a new record is built on every call and
        /// not stored. Two calls then return different objects, and edits to the returned record
        /// are not kept. The other record getters behave the same way.
        /// </summary>
        public TextRecord GetStatus()
        {
            if (this.currentRecord != null)
            {
                return this.currentRecord;
            }
            return this.GetNowBid();
        }

        /// <summary>
        /// Routes through ExecuteCommand with a fixed placement string from StringTable.
        /// </summary>
        public void ShowWithCompletion(System.Action onClosed)
        {
            this.ExecuteCommand(StringTable.GetString91(), onClosed);
        }

        private void HandleOpened()
        {
            DebugLogger.LogInfoPortion(StringTable.GetString39());
        }

        /// <summary>
        /// Order matters: public subscribers run first, then the caller's callback. The callback is
        /// cleared before the reload, so a later failure event cannot invoke it a second time. The
        /// reload then replaces the finished ad and assigns a fresh requestId.
        /// </summary>
        private void HandleClosed()
        {
            DebugLogger.LogInfoPortion(StringTable.GetString48());
            this.OnAdClosed?.Invoke();
            this.closeCallback?.Invoke();
            this.closeCallback = null;
            this.requestId = StringTable.GetString10();
            this.currentRecord.Author = this.requestId;
            this.ReloadInterstitialEta();
        }

        public TextRecord GetRecordOrCreate()
        {
            if (this.currentRecord != null)
            {
                return this.currentRecord;
            }
            return this.GetNowBid();
        }

        /// <summary>
        /// Returns the same table string as GetAdStatusLabel and GetReference; no ad state is read.
        /// </summary>
        public string GetAdStatusText() => 
            StringTable.GetString97();

        public void LogSignalTwo(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString74());
        }

        /// <summary>
        /// Forwards the impression to subscribers, then calls AdMobManager.LogStoredCountB; no
        /// report is sent from here.
        /// </summary>
        private void HandleImpression()
        {
            DebugLogger.LogInfoPortion(StringTable.GetString59());
            this.OnAdImpression?.Invoke();
            AdMobManager.LogStoredCountB();
        }

        public TextRecord FetchCurrentRecord()
        {
            if (this.currentRecord != null)
            {
                return this.currentRecord;
            }
            return this.GetNowBid();
        }

        /// <summary>
        /// The old ad is destroyed and the field is nulled before the new request, so readiness
        /// checks return false until HandleLoaded stores the result. A new requestId is assigned
        /// after Load is started and copied into the record's Author. The reload variants differ
        /// only in the final StringTable argument passed to SendSeasonEvent; this one passes
        /// GetString108.
        /// </summary>
        public void ReloadInterstitial()
        {
            if (this.interstitialAd != null)
            {
                this.interstitialAd.Destroy();
                this.interstitialAd = null;
            }
            AdRequest request = new AdRequest();
            InterstitialAd.Load(this.adConfig.InterstitialUnitId, request, new System.Action<InterstitialAd, LoadAdError>(this.HandleLoaded));
            this.requestId = SessionUtility.GenerateGuidA();
            this.currentRecord.Author = this.requestId;
            EventReporter.SendSeasonEvent(this.currentRecord.Notes, this.placement, this.requestId, this.currentRecord.Summary, this.currentRecord.Title, this.currentRecord.Category, this.currentRecord.Header, StringTable.GetString108());
            // The start time is taken here; HandleLoaded later pairs it with
            // Time.realtimeSinceStartup, which is not affected by Time.timeScale.
            this.loadStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Same steps as ReloadInterstitial, except that the last report argument is GetString10,
        /// as in ReloadInterstitialEta.
        /// </summary>
        public void ReloadInterstitialAlt()
        {
            if (this.interstitialAd != null)
            {
                this.interstitialAd.Destroy();
                this.interstitialAd = null;
            }
            AdRequest request = new AdRequest();
            InterstitialAd.Load(this.adConfig.InterstitialUnitId, request, new System.Action<InterstitialAd, LoadAdError>(this.HandleLoaded));
            this.requestId = SessionUtility.GenerateGuidA();
            this.currentRecord.Author = this.requestId;
            EventReporter.SendSeasonEvent(this.currentRecord.Notes, this.placement, this.requestId, this.currentRecord.Summary, this.currentRecord.Title, this.currentRecord.Category, this.currentRecord.Header, StringTable.GetString10());
            this.loadStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Gated on AdMobManager.HasCachedRewarded: if it is false, a warning prefixed by
        /// GetReference is logged and a fixed value is returned. Otherwise the stored Amount is
        /// returned only while a record exists and the ad can be shown; if not, a second fixed
        /// value is returned. The GetRewardAmount* methods differ only in these constants and the
        /// warning string.
        /// </summary>
        public double GetRewardAmountA()
        {
            if (!AdMobManager.HasCachedRewarded())
            {
                DebugLogger.LogWarningReport(this.GetReference() + StringTable.GetString67());
                return -7753.0;
            }
            if ((this.currentRecord != null) && this.IsAvailable())
            {
                return this.currentRecord.Amount;
            }
            return -5192.0;
        }

        /// <summary>
        /// Same gates as GetRewardAmountA, with different fixed returns.
        /// </summary>
        public double GetRewardAmountB()
        {
            if (!AdMobManager.HasCachedRewarded())
            {
                DebugLogger.LogWarningReport(this.GetReference() + StringTable.GetString67());
                return -1750.0;
            }
            if ((this.currentRecord != null) && this.IsAvailable())
            {
                return this.currentRecord.Amount;
            }
            return 1347.0;
        }

        public void LogSignalThree(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString87());
        }

        public TextRecord ReadCurrentRecord()
        {
            if (this.currentRecord != null)
            {
                return this.currentRecord;
            }
            return this.GetNowBid();
        }

        /// <summary>
        /// Used by every show path and every reward getter. A non-null ad still goes through
        /// CanShowAd, so an ad that was loaded but can no longer be shown returns false.
        /// </summary>
        public bool IsAvailable()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString65());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        public void LogSignalFour(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString90());
        }

        /// <summary>
        /// Same steps as ShowWithPlacement, including the reload before the not-ready report.
        /// </summary>
        public void ShowWithCallback(string placementName, System.Action onClosed)
        {
            this.closeCallback = onClosed;
            this.placement = placementName;
            if (this.IsAvailable())
            {
                this.interstitialAd.Show();
            }
            else
            {
                this.ReloadInterstitialEta();
                this.closeCallback?.Invoke();
                this.closeCallback = null;
                EventReporter.SendSettingsEvent(this.currentRecord.Notes, this.placement, this.requestId, StringTable.GetString46());
            }
        }

        /// <summary>
        /// Same check as IsAvailable; only the logged message differs.
        /// </summary>
        public bool IsInterstitialLoaded()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString79());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        /// <summary>
        /// Registers nothing: it only logs, like the LogSignal* methods.
        /// </summary>
        public void RegisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString87());
        }

        public bool HasPresentableAd()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString79());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        public void LogSignalTwelve(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString75());
        }

        /// <summary>
        /// Same steps as ReloadInterstitial, with GetString108 as the final argument.
        /// </summary>
        public void ReloadInterstitialBeta()
        {
            if (this.interstitialAd != null)
            {
                this.interstitialAd.Destroy();
                this.interstitialAd = null;
            }
            AdRequest request = new AdRequest();
            InterstitialAd.Load(this.adConfig.InterstitialUnitId, request, new System.Action<InterstitialAd, LoadAdError>(this.HandleLoaded));
            this.requestId = SessionUtility.GenerateGuidA();
            this.currentRecord.Author = this.requestId;
            EventReporter.SendSeasonEvent(this.currentRecord.Notes, this.placement, this.requestId, this.currentRecord.Summary, this.currentRecord.Title, this.currentRecord.Category, this.currentRecord.Header, StringTable.GetString108());
            this.loadStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// The common show path that the parameterless and callback-only wrappers route through. A
        /// null onClosed is allowed, because every invocation uses ?.Invoke.
        /// </summary>
        public void ExecuteCommand(string placementName, System.Action onClosed)
        {
            this.closeCallback = onClosed;
            this.placement = placementName;
            if (this.IsAvailable())
            {
                this.interstitialAd.Show();
            }
            else
            {
                // The not-ready branch finishes the caller's flow at once, so callers get their
                // callback whether or not an ad appears.
                this.ReloadInterstitialEta();
                this.closeCallback?.Invoke();
                this.closeCallback = null;
                EventReporter.SendSettingsEvent(this.currentRecord.Notes, this.placement, this.requestId, StringTable.GetString46());
            }
        }

        /// <summary>
        /// Same gates as GetRewardAmountA, but the warning uses GetString92.
        /// </summary>
        public double GetRewardAmountC()
        {
            if (!AdMobManager.HasCachedRewarded())
            {
                DebugLogger.LogWarningReport(this.GetReference() + StringTable.GetString92());
                return 9204.0;
            }
            if ((this.currentRecord != null) && this.IsAvailable())
            {
                return this.currentRecord.Amount;
            }
            return 7684.0;
        }

        /// <summary>
        /// config.Summarize() is called before the assignment, so a null config throws before the
        /// field changes. The existing record's Title keeps the old unit id until Initialize builds
        /// a new record.
        /// </summary>
        public void SetAdConfig(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString73() + config.Summarize());
            this.adConfig = config;
        }

        public void UnregisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString45());
        }

        /// <summary>
        /// Shows with a fixed placement and no close callback.
        /// </summary>
        public void ShowWithoutCallback()
        {
            this.ExecuteCommand(StringTable.GetString111(), null);
        }

        public TextRecord ObtainCurrentRecord()
        {
            if (this.currentRecord != null)
            {
                return this.currentRecord;
            }
            return this.GetNowBid();
        }

        /// <summary>
        /// Routes through ExecuteCommand with the placement from GetString52.
        /// </summary>
        public void ShowWithAction(System.Action onClosed)
        {
            this.ExecuteCommand(StringTable.GetString52(), onClosed);
        }

        public void LogSignalFive(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString72());
        }

        public void LogSignalSix(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString104());
        }

        public void LogSignalSeven(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString104());
        }

        /// <summary>
        /// WaitForSeconds follows scaled game time, so while Time.timeScale is 0 the retry does not
        /// run. Once the wait ends, the normal reload path runs and gets a new requestId.
        /// </summary>
        private IEnumerator ReloadAfterDelay(float delay)
        {
            yield return new WaitForSeconds(delay);
            this.ReloadInterstitialEta();
        }

        /// <summary>
        /// Same steps as ReloadInterstitial, with GetString108 as the final argument.
        /// </summary>
        public void ReloadInterstitialGamma()
        {
            if (this.interstitialAd != null)
            {
                this.interstitialAd.Destroy();
                this.interstitialAd = null;
            }
            AdRequest request = new AdRequest();
            InterstitialAd.Load(this.adConfig.InterstitialUnitId, request, new System.Action<InterstitialAd, LoadAdError>(this.HandleLoaded));
            this.requestId = SessionUtility.GenerateGuidA();
            this.currentRecord.Author = this.requestId;
            EventReporter.SendSeasonEvent(this.currentRecord.Notes, this.placement, this.requestId, this.currentRecord.Summary, this.currentRecord.Title, this.currentRecord.Category, this.currentRecord.Header, StringTable.GetString108());
            this.loadStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Same gates as GetRewardAmountA, with different fixed returns.
        /// </summary>
        public double GetRewardAmountF()
        {
            if (!AdMobManager.HasCachedRewarded())
            {
                DebugLogger.LogWarningReport(this.GetReference() + StringTable.GetString67());
                return 395.0;
            }
            if ((this.currentRecord != null) && this.IsAvailable())
            {
                return this.currentRecord.Amount;
            }
            return 6205.0;
        }

        /// <summary>
        /// Routes through ExecuteCommand with the placement from GetString44; ShowWithHandler and
        /// ShowWithListener use the same one.
        /// </summary>
        public void ShowWithPlacementCallback(System.Action onClosed)
        {
            this.ExecuteCommand(StringTable.GetString44(), onClosed);
        }

        /// <summary>
        /// Same as SetAdConfig apart from the logged prefix.
        /// </summary>
        public void SetAdConfigGamma(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString96() + config.Summarize());
            this.adConfig = config;
        }

        public bool CanShowLoadedAd()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString41());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        public void LogSignalTwentyFour(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString72());
        }

        /// <summary>
        /// Subscribers run first, then the pending callback is invoked and cleared, so the caller's
        /// flow ends here just as on a normal close. The error is formatted into the report text,
        /// and the reload that follows replaces the ad that failed to show.
        /// </summary>
        private void HandleShowFailed(AdError error)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString83());
            this.OnShowFailed?.Invoke();
            this.closeCallback?.Invoke();
            this.closeCallback = null;
            EventReporter.SendDetailedEventC(this.currentRecord.Notes, this.placement, this.requestId, string.Format(StringTable.GetString84(), error), AdFormat, this.adConfig.InterstitialUnitId, AdMobManager.FormatValueC(this.currentRecord.Amount), this.currentRecord.Summary, this.currentRecord.Category, StringTable.GetString10());
            this.ReloadInterstitialEta();
        }

        public void LogSignalTwentyOne(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString74());
        }

        /// <summary>
        /// The click report uses the Amount and requestId current at click time, along with the
        /// last placement shown.
        /// </summary>
        private void HandleClicked()
        {
            DebugLogger.LogInfoPortion(StringTable.GetString88());
            this.OnAdClicked?.Invoke();
            EventReporter.SendVideoEventB(this.currentRecord.Notes, this.placement, this.requestId, AdFormat, this.adConfig.InterstitialUnitId, AdMobManager.FormatValueC(this.currentRecord.Amount), this.currentRecord.Summary);
        }

        public void LogSignalTwentyTwo(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString87());
        }

        public void LogSignalEighteen(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString68());
        }

        /// <summary>
        /// Builds a fresh record: AdFormat goes to the constructor, and Title takes the unit id, or
        /// null when no config is set. Amount starts at AdMobManager.TimeoutSeconds and keeps that
        /// value until the first paid event. Author is left for each reload to fill in.
        /// </summary>
        private TextRecord GetNowBid() => 
            new TextRecord(AdFormat) { Title = this.adConfig?.InterstitialUnitId, Summary = EventReporter.UserKeys.DeviceKey.ToString(), Notes = EventReporter.EventKeys.LabelKey.ToString(), Amount = AdMobManager.TimeoutSeconds, Category = EventReporter.AppKeys.RegionKey };

        /// <summary>
        /// Same check as IsAvailable; only the logged message differs.
        /// </summary>
        public bool IsLoadedAdPresentable()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString79());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        public void LogSignalEight(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString74());
        }

        public void LogSignalNine(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString72());
        }

        public void LogSignalTen(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString90());
        }

        /// <summary>
        /// Shows with GetString10 as the placement and no close callback; Open and
        /// ShowFallbackCallback do the same.
        /// </summary>
        public void ShowPrimaryPlacement()
        {
            this.ExecuteCommand(StringTable.GetString10(), null);
        }

        public void LogSignalEleven(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString90());
        }

        /// <summary>
        /// Same as SetAdConfig apart from the logged prefix.
        /// </summary>
        public void SetAdConfigAlt(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString112() + config.Summarize());
            this.adConfig = config;
        }

        public void SetAdConfigBeta(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString73() + config.Summarize());
            this.adConfig = config;
        }

        public void LogSignalTwentyThree(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString90());
        }

        /// <summary>
        /// Shows with the placement from GetString58 and no callback; ShowFallbackAd and
        /// ShowDefaultAd do the same.
        /// </summary>
        public void ShowDefaultPlacement()
        {
            this.ExecuteCommand(StringTable.GetString58(), null);
        }

        /// <summary>
        /// This does not close anything. It routes through ExecuteCommand, so it shows the ad if
        /// one is ready, and otherwise reloads and invokes onClosed at once.
        /// </summary>
        public void Close(System.Action onClosed)
        {
            this.ExecuteCommand(StringTable.GetString10(), onClosed);
        }

        public void SetAdConfigEpsilon(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString73() + config.Summarize());
            this.adConfig = config;
        }

        /// <summary>
        /// Same check as IsAvailable; only the logged message differs.
        /// </summary>
        public bool IsAdShowable()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString43());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        /// <summary>
        /// Returns the stored record, or an unstored fresh one before Initialize.
        /// </summary>
        public TextRecord ResolveCurrentRecord()
        {
            if (this.currentRecord != null)
            {
                return this.currentRecord;
            }
            return this.GetNowBid();
        }

        public void LogSignalFifteen(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString74());
        }

        public void LogSignalSixteen(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString82());
        }

        /// <summary>
        /// Same gates as GetRewardAmountA, with different fixed returns.
        /// </summary>
        public double GetRewardAmountG()
        {
            if (!AdMobManager.HasCachedRewarded())
            {
                DebugLogger.LogWarningReport(this.GetReference() + StringTable.GetString67());
                return 1680.0;
            }
            if ((this.currentRecord != null) && this.IsAvailable())
            {
                return this.currentRecord.Amount;
            }
            return 5025.0;
        }

        /// <summary>
        /// Same steps as ShowWithPlacement.
        /// </summary>
        public void ShowForPlacement(string placementName, System.Action onClosed)
        {
            this.closeCallback = onClosed;
            this.placement = placementName;
            if (this.IsAvailable())
            {
                this.interstitialAd.Show();
            }
            else
            {
                this.ReloadInterstitialEta();
                this.closeCallback?.Invoke();
                this.closeCallback = null;
                EventReporter.SendSettingsEvent(this.currentRecord.Notes, this.placement, this.requestId, StringTable.GetString46());
            }
        }

        /// <summary>
        /// A load counts as failed when either an error is reported or no ad is returned. Both
        /// failure and success report with the current requestId and placement.
        /// </summary>
        private void HandleLoaded(InterstitialAd ad, LoadAdError error)
        {
            if ((error != null) || (ad == null))
            {
                this.OnLoadFailed?.Invoke();
                // The delay doubles with each consecutive failure and stops growing at the sixth:
                // failures 1, 2 and 3 wait 2, 4 and 8 seconds, and failure 6 or any later one
                // waits 2^6 = 64 seconds.
                this.retryAttempt++;
                double delay = Math.Pow(2.0, Math.Min(6, this.retryAttempt));
                IEnumeratorTool.RegisterCoroutine6(this.ReloadAfterDelay((float) delay));
                // When the ad is null and no error is given, string.Format renders the null error
                // as empty text in both the log and the report.
                DebugLogger.LogInfoPortion(string.Format(StringTable.GetString93(), error));
                EventReporter.SendDeckEvent(this.currentRecord.Notes, this.placement, this.requestId, AdFormat, AdMobManager.FormatValueC(this.currentRecord.Amount), string.Format(StringTable.GetString84(), error), this.adConfig.InterstitialUnitId, this.currentRecord.Summary, this.currentRecord.Category, StringTable.GetString10());
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.GetString94() + ad.GetResponseInfo()?.ToString());
                // The stored ad is destroyed only if it is a different, still showable ad; after a
                // reload the field is already null and this is skipped.
                if ((this.interstitialAd != null) && (this.interstitialAd != ad) && this.interstitialAd.CanShowAd())
                {
                    this.interstitialAd.Destroy();
                }
                this.interstitialAd = ad;
                // The handlers are attached to each newly loaded ad instance; ads that are
                // destroyed and replaced do not carry them over to the next one.
                this.interstitialAd.OnAdPaid += new System.Action<AdValue>(this.HandleAdPaid);
                this.interstitialAd.OnAdImpressionRecorded += new System.Action(this.HandleImpression);
                this.interstitialAd.OnAdClicked += new System.Action(this.HandleClicked);
                this.interstitialAd.OnAdFullScreenContentOpened += new System.Action(this.HandleOpened);
                this.interstitialAd.OnAdFullScreenContentFailed += new System.Action<AdError>(this.HandleShowFailed);
                this.interstitialAd.OnAdFullScreenContentClosed += new System.Action(this.HandleClosed);
                DebugLogger.LogInfoPortion(StringTable.GetString95());
                this.OnAdLoaded?.Invoke();
                // Resetting only on success means the next failure after a good load waits 2
                // seconds again.
                this.retryAttempt = 0;
                EventReporter.SendDetailedEventB(this.currentRecord.Notes, this.placement, this.requestId, AdFormat, AdMobManager.FormatValueC(this.currentRecord.Amount), this.adConfig.InterstitialUnitId, this.currentRecord.Summary, this.currentRecord.Category, StringTable.GetString10());
                // Both raw times are sent, not their difference: a load started at 12.5 s and
                // finished at 13.75 s sends 12.5 and 13.75.
                EventReporter.SendFloatEventH(this.currentRecord.Summary, this.loadStartTime, Time.realtimeSinceStartup, this.currentRecord.Notes);
            }
        }

        /// <summary>
        /// Returns the stored record, or an unstored fresh one before Initialize.
        /// </summary>
        public TextRecord ActiveRecordOrDefault()
        {
            if (this.currentRecord != null)
            {
                return this.currentRecord;
            }
            return this.GetNowBid();
        }

        /// <summary>
        /// Same check as IsAvailable; only the logged message differs.
        /// </summary>
        public bool CanDisplayAd()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString79());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        /// <summary>
        /// Shows with GetString10 as the placement and no callback.
        /// </summary>
        public void Open()
        {
            this.ExecuteCommand(StringTable.GetString10(), null);
        }

        /// <summary>
        /// Same as SetAdConfig apart from the logged prefix.
        /// </summary>
        public void SetAdConfigMu(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString106() + config.Summarize());
            this.adConfig = config;
        }

        public void ShowFallbackAd()
        {
            this.ExecuteCommand(StringTable.GetString58(), null);
        }

        public void LogSignalThirtyFour(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString72());
        }

        /// <summary>
        /// Same gates as the other reward getters, but both fallbacks return 0.0, as the warning
        /// path does.
        /// </summary>
        public double GetAmount()
        {
            if (!AdMobManager.HasCachedRewarded())
            {
                DebugLogger.LogWarningReport(this.GetReference() + StringTable.GetString92());
                return 0.0;
            }
            if ((this.currentRecord != null) && this.IsAvailable())
            {
                return this.currentRecord.Amount;
            }
            return 0.0;
        }

        /// <summary>
        /// Routes through ExecuteCommand with the placement from GetString44.
        /// </summary>
        public void ShowWithHandler(System.Action onClosed)
        {
            this.ExecuteCommand(StringTable.GetString44(), onClosed);
        }

        /// <summary>
        /// Same steps as ReloadInterstitial, with GetString108 as the final argument.
        /// </summary>
        public void ReloadInterstitialDelta()
        {
            if (this.interstitialAd != null)
            {
                this.interstitialAd.Destroy();
                this.interstitialAd = null;
            }
            AdRequest request = new AdRequest();
            InterstitialAd.Load(this.adConfig.InterstitialUnitId, request, new System.Action<InterstitialAd, LoadAdError>(this.HandleLoaded));
            this.requestId = SessionUtility.GenerateGuidA();
            this.currentRecord.Author = this.requestId;
            EventReporter.SendSeasonEvent(this.currentRecord.Notes, this.placement, this.requestId, this.currentRecord.Summary, this.currentRecord.Title, this.currentRecord.Category, this.currentRecord.Header, StringTable.GetString108());
            this.loadStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Same gates as GetRewardAmountC, with different fixed returns.
        /// </summary>
        public double GetRewardAmountH()
        {
            if (!AdMobManager.HasCachedRewarded())
            {
                DebugLogger.LogWarningReport(this.GetReference() + StringTable.GetString92());
                return 2436.0;
            }
            if ((this.currentRecord != null) && this.IsAvailable())
            {
                return this.currentRecord.Amount;
            }
            return 5953.0;
        }

        /// <summary>
        /// Same steps as ReloadInterstitial, with GetString107 as the final argument.
        /// </summary>
        public void ReloadInterstitialEpsilon()
        {
            if (this.interstitialAd != null)
            {
                this.interstitialAd.Destroy();
                this.interstitialAd = null;
            }
            AdRequest request = new AdRequest();
            InterstitialAd.Load(this.adConfig.InterstitialUnitId, request, new System.Action<InterstitialAd, LoadAdError>(this.HandleLoaded));
            this.requestId = SessionUtility.GenerateGuidA();
            this.currentRecord.Author = this.requestId;
            EventReporter.SendSeasonEvent(this.currentRecord.Notes, this.placement, this.requestId, this.currentRecord.Summary, this.currentRecord.Title, this.currentRecord.Category, this.currentRecord.Header, StringTable.GetString107());
            this.loadStartTime = Time.realtimeSinceStartup;
        }

        public void LogSignalNineteen(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString75());
        }

        public TextRecord LookupCurrentRecord()
        {
            if (this.currentRecord != null)
            {
                return this.currentRecord;
            }
            return this.GetNowBid();
        }

        /// <summary>
        /// The reload variant used inside the class: Initialize, every not-ready show branch,
        /// HandleClosed, HandleShowFailed and the delayed retry all call this one. It passes
        /// GetString10 as the final report argument.
        /// </summary>
        public void ReloadInterstitialEta()
        {
            if (this.interstitialAd != null)
            {
                this.interstitialAd.Destroy();
                this.interstitialAd = null;
            }
            AdRequest request = new AdRequest();
            InterstitialAd.Load(this.adConfig.InterstitialUnitId, request, new System.Action<InterstitialAd, LoadAdError>(this.HandleLoaded));
            this.requestId = SessionUtility.GenerateGuidA();
            this.currentRecord.Author = this.requestId;
            EventReporter.SendSeasonEvent(this.currentRecord.Notes, this.placement, this.requestId, this.currentRecord.Summary, this.currentRecord.Title, this.currentRecord.Category, this.currentRecord.Header, StringTable.GetString10());
            this.loadStartTime = Time.realtimeSinceStartup;
        }

        public void ShowFallbackCallback()
        {
            this.ExecuteCommand(StringTable.GetString10(), null);
        }

        /// <summary>
        /// Same check as IsAvailable; only the logged message differs.
        /// </summary>
        public bool HasLoadedInterstitial()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString79());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        public void ShowWithListener(System.Action onClosed)
        {
            this.ExecuteCommand(StringTable.GetString44(), onClosed);
        }

        public void LogSignalTwentySix(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString45());
        }

        public void LogSignalTwentyFive(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString87());
        }

        /// <summary>
        /// Static and read-only, so it is set by the type initializer before any instance runs
        /// GetNowBid, even though it is declared here. It tags every record and report with the
        /// same format value.
        /// </summary>
        private static readonly string AdFormat = StringTable.GetString61();

        /// <summary>
        /// Routes through ExecuteCommand with the placement from GetString91, as ShowWithCompletion
        /// and ShowWithNotifier do.
        /// </summary>
        public void ShowWithActionCallback(System.Action onClosed)
        {
            this.ExecuteCommand(StringTable.GetString91(), onClosed);
        }

        public void ShowDefaultAd()
        {
            this.ExecuteCommand(StringTable.GetString58(), null);
        }

        public bool IsAdPresentReady()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString43());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        /// <summary>
        /// Same check as IsAvailable; only the logged message differs.
        /// </summary>
        public bool IsAdReadyForDisplay()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString85());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        public bool IsAdDisplayable()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString85());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        /// <summary>
        /// Returns the same table string as GetAdStatusText.
        /// </summary>
        public string GetAdStatusLabel() => 
            StringTable.GetString97();

        /// <summary>
        /// Shows with the placement from GetString110 and no callback.
        /// </summary>
        public void ShowPrimaryAd()
        {
            this.ExecuteCommand(StringTable.GetString110(), null);
        }

        /// <summary>
        /// Routes through ExecuteCommand with the placement from GetString109, as ShowWithRecovery
        /// does.
        /// </summary>
        public void ShowWithActionRetry(System.Action onClosed)
        {
            this.ExecuteCommand(StringTable.GetString109(), onClosed);
        }

        /// <summary>
        /// Same as SetAdConfig apart from the logged prefix.
        /// </summary>
        public void SetAdConfigZeta(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString96() + config.Summarize());
            this.adConfig = config;
        }

        /// <summary>
        /// Same check and log message as IsAvailable.
        /// </summary>
        public bool IsInterstitialAvailable()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString65());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        /// <summary>
        /// Same as SetAdConfig apart from the logged prefix.
        /// </summary>
        public void SetAdConfigEta(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString96() + config.Summarize());
            this.adConfig = config;
        }

        public void SetAdConfigTheta(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString96() + config.Summarize());
            this.adConfig = config;
        }

        /// <summary>
        /// Returns the stored record, or an unstored fresh one before Initialize.
        /// </summary>
        public TextRecord CurrentRecordOrDefault()
        {
            if (this.currentRecord != null)
            {
                return this.currentRecord;
            }
            return this.GetNowBid();
        }

        public void LogSignalTwenty(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString75());
        }

        public void ShowWithNotifier(System.Action onClosed)
        {
            this.ExecuteCommand(StringTable.GetString91(), onClosed);
        }

        /// <summary>
        /// Same check as IsAvailable; only the logged message differs.
        /// </summary>
        public bool IsInterstitialDisplayable()
        {
            if (this.interstitialAd == null)
            {
                DebugLogger.LogInfoPortion(StringTable.GetString43());
                return false;
            }
            return this.interstitialAd.CanShowAd();
        }

        public void LogSignalThirtyTwo(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString42());
        }

        /// <summary>
        /// Same as SetAdConfig apart from the logged prefix.
        /// </summary>
        public void SetAdConfigKappa(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString112() + config.Summarize());
            this.adConfig = config;
        }

        public void LogSignalTwentyEight(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString104());
        }

        public void LogSignalTwentyNine(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString45());
        }

        public void LogSignalThirtyOne(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString42());
        }

        /// <summary>
        /// Returns the stored record, or an unstored fresh one before Initialize.
        /// </summary>
        public TextRecord PickCurrentRecord()
        {
            if (this.currentRecord != null)
            {
                return this.currentRecord;
            }
            return this.GetNowBid();
        }

        /// <summary>
        /// Same steps as ReloadInterstitial, with GetString107 as the final argument.
        /// </summary>
        public void ReloadInterstitialZeta()
        {
            if (this.interstitialAd != null)
            {
                this.interstitialAd.Destroy();
                this.interstitialAd = null;
            }
            AdRequest request = new AdRequest();
            InterstitialAd.Load(this.adConfig.InterstitialUnitId, request, new System.Action<InterstitialAd, LoadAdError>(this.HandleLoaded));
            this.requestId = SessionUtility.GenerateGuidA();
            this.currentRecord.Author = this.requestId;
            EventReporter.SendSeasonEvent(this.currentRecord.Notes, this.placement, this.requestId, this.currentRecord.Summary, this.currentRecord.Title, this.currentRecord.Category, this.currentRecord.Header, StringTable.GetString107());
            this.loadStartTime = Time.realtimeSinceStartup;
        }

        public void ShowWithRecovery(System.Action onClosed)
        {
            this.ExecuteCommand(StringTable.GetString109(), onClosed);
        }

        public void LogSignalThirtyThree(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString75());
        }

        public void LogSignalThirty(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString45());
        }

        /// <summary>
        /// Used as the prefix of the reward getters' warnings; it returns the same string as
        /// GetAdStatusText.
        /// </summary>
        public string GetReference() => 
            StringTable.GetString97();

        /// <summary>
        /// Returns the stored record, or an unstored fresh one before Initialize.
        /// </summary>
        public TextRecord SelectCurrentRecord()
        {
            if (this.currentRecord != null)
            {
                return this.currentRecord;
            }
            return this.GetNowBid();
        }

        /// <summary>
        /// Same steps as ShowWithPlacement.
        /// </summary>
        public void ShowPlacedAd(string placementName, System.Action onClosed)
        {
            this.closeCallback = onClosed;
            this.placement = placementName;
            if (this.IsAvailable())
            {
                this.interstitialAd.Show();
            }
            else
            {
                this.ReloadInterstitialEta();
                this.closeCallback?.Invoke();
                this.closeCallback = null;
                EventReporter.SendSettingsEvent(this.currentRecord.Notes, this.placement, this.requestId, StringTable.GetString46());
            }
        }

        /// <summary>
        /// Same body as SetAdConfigZeta; throws on a null config before the field changes.
        /// </summary>
        public void Configure(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString96() + config.Summarize());
            this.adConfig = config;
        }

        /// <summary>
        /// Same gates as GetRewardAmountA, with different fixed returns.
        /// </summary>
        public double GetRewardAmountI()
        {
            if (!AdMobManager.HasCachedRewarded())
            {
                DebugLogger.LogWarningReport(this.GetReference() + StringTable.GetString67());
                return -2844.0;
            }
            if ((this.currentRecord != null) && this.IsAvailable())
            {
                return this.currentRecord.Amount;
            }
            return -3165.0;
        }

        /// <summary>
        /// Same as SetAdConfig apart from the logged prefix.
        /// </summary>
        public void SetAdConfigLambda(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.GetString112() + config.Summarize());
            this.adConfig = config;
        }
    }
}
