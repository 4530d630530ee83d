/*
 * Wraps a Bigo interstitial ad behind the payment interfaces. Configure must run before
 * Initialize, which builds the ad info record, creates the ad from the configured unit id,
 * subscribes the handlers and starts the first load. A failed load schedules a reload with growing
 * delays, and a successful load resets that delay and records the bid price. A show request either
 * shows a loaded ad or starts a reload and calls the caller's callback at once. Dismissal and show
 * errors also hand back the stored callback and reload, so a fresh ad is always requested after
 * each use.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Globalization;
using BigoAds.Scripts.Common;
using BigoAds.Scripts.Api;
using BigoAds.Scripts.Api.Constant;
using Strings;

using OPS.Obfuscator.Attribute;

namespace AdSdk
{
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Because the type might be a type called through reflection.")]
    [NotObfuscatedCauseAttribute("Class: Because the type might be a type called through reflection.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class InterstitialAdController : IPaymentSession, IPaymentGateway {
        public Action Loaded;

        public Action RetryScheduled;

        public Action Showed;

        public Action Failed;

        public Action Dismissed;

        public Action Clicked;

        private BigoInterstitialAd interstitialAd;

        private DisplayRecord adConfig;

        /// <summary>
        /// Counts consecutive load failures for the backoff delay. OnAdLoaded resets it to zero.
        /// </summary>
        private int retryAttempt;

        /// <summary>
        /// Holds the caller's callback from a show request until dismissal, a show error or an
        /// unavailable ad. Each of those paths invokes it and then clears it, so it runs at most
        /// once per request.
        /// </summary>
        private Action closeCallback;

        private TextRecord adInfo;

        private string placement;

        /// <summary>
        /// Regenerated by every LoadAd and attached to each reported event, so events from one load
        /// attempt can be matched.
        /// </summary>
        private string requestId;
        private static readonly string adType = StringTable.InterstitialType();

        /// <summary>
        /// Only Initialize reads this, to delay the first load. Reloads after failures use their
        /// own backoff instead.
        /// </summary>
        private float retryDelay;

        /// <summary>
        /// Reports a lost auction for the current bid, if any. The value is scaled by 1000 to match
        /// the units UpdatePrice divides out: a Value of 0.5 is sent as 500.
        /// </summary>
        public void UnregisterListener(Measurement bidInfo) {
            BigoBaseAd<BigoInterstitialRequest>.BigoAdBid a = interstitialAd.GetBid();
            if (a is null) return;
            DebugLogger.LogInfoPortion(string.Format(StringTable.BidLossFormat(), bidInfo.Value, bidInfo.Unit));
            a.notifyLoss(bidInfo.Value * 1000, StringTable.BidderName(), BGAdLossReason.LowerThanHighestPrice);
        }
        public float RetryDelaySeconds {
            get => retryDelay;
            set => retryDelay = value;
        }
        private IEnumerator ReloadAfterDelay(float delaySeconds) {
            yield return new WaitForSeconds(delaySeconds);
            LoadAd();
        }
        /// <summary>
        /// Converts the bid price into the stored amount. A price of 2500 becomes 2.5, and no bid
        /// resets the amount to 0.
        /// </summary>
        private void UpdatePrice() {
            BigoBaseAd<BigoInterstitialRequest>.BigoAdBid a = interstitialAd.GetBid();
            if (a is not null) {
                adInfo.Amount = a.getPrice() / 1000.00;
                DebugLogger.LogInfoPortion(string.Format(StringTable.PriceFormat(), a.getPrice(), adInfo.Amount));
            }
            else {
                adInfo.Amount = 0.00;
            }
        }
        /// <summary>
        /// Stores the placement before showing, so every event reported for this show carries it.
        /// </summary>
        public void ExecuteCommand(string placementName, Action onClosed) {
            placement = placementName;
            Close(onClosed);
        }
        public bool IsAvailable() {
            if (interstitialAd is null) {
                DebugLogger.LogErrorText(StringTable.NotCreatedMessage());
                return false;
            }
            else {
                return interstitialAd.IsLoaded();
            }
        }
        private void OnAdLoadFailed(int errorCode, string errorMessage) {
            DebugLogger.LogInfoPortion(string.Format(StringTable.LoadFailedFormat(), adInfo.Title, errorCode, errorMessage));
            RetryScheduled?.Invoke();
            retryAttempt++;
            // The exponent is capped at 6: the first failure waits 2 seconds, the third waits 8,
            // and the sixth and later wait 64.
            double a = Math.Pow(2.00, Math.Min(6, retryAttempt));
            IEnumeratorTool.RegisterCoroutine6(ReloadAfterDelay((float)a));
            EventReporter.SendDeckEvent(adInfo.Notes, placement, requestId, adType, adInfo.Amount.ToString(CultureInfo.InvariantCulture), string.Format(StringTable.ErrorDetailFormat(), errorCode, errorMessage), adConfig.InterstitialUnitId, adInfo.Summary, adInfo.Category, StringTable.GetString10());
        }
        public void Configure(DisplayRecord config) {
            DebugLogger.LogInfoPortion(StringTable.ConfigureMessage() + config.Summarize());
            adConfig = config;
        }
        private void OnAdLoaded() {
            // The price is updated before Loaded fires, so subscribers that read GetAmount see the
            // new bid.
            UpdatePrice();
            Loaded?.Invoke();
            retryAttempt = 0;
            DebugLogger.LogInfoPortion(string.Format(StringTable.LoadedFormat(), GetReference(), adInfo.Title, adInfo.Amount));
            EventReporter.SendDetailedEventB(adInfo.Notes, placement, requestId, adType, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adConfig.InterstitialUnitId, adInfo.Summary, adInfo.Category, StringTable.GetString10());
        }
        private void OnAdError(int errorCode, string errorMessage) {
            DebugLogger.LogInfoPortion(string.Format(StringTable.AdErrorFormat(), errorCode, errorMessage));
            Failed?.Invoke();
            EventReporter.SendDetailedEventC(adInfo.Notes, placement, requestId, string.Format(StringTable.ErrorDetailFormat(), errorCode, errorMessage), adType, adConfig.InterstitialUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adInfo.Summary, adInfo.Category, StringTable.GetString10());
            // Releases the caller's callback so it is not left waiting on an ad that failed to
            // show, then requests a new ad.
            closeCallback?.Invoke();
            closeCallback = null;
            LoadAd();
        }
        public void Open() {
            Close(null);
        }
        private TextRecord CreateAdInfo() {
            // Title is null if Configure has not run, because of the null-conditional access on
            // adConfig.
            return new TextRecord(adType) {
                Title = adConfig?.InterstitialUnitId,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.LabelKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
        }
        public void Close(Action onClosed) {
            closeCallback = onClosed;
            // Sets the callback first, because showing completes later through OnAdDismissed or
            // OnAdError. When no ad is loaded, a reload starts and the callback runs right away.
            if (IsAvailable()) {
                EventReporter.SendShortEvent(adInfo.Notes, placement, requestId, adInfo.Amount.ToString(CultureInfo.InvariantCulture));
                interstitialAd.Show();
            }
            else {
                LoadAd();
                closeCallback?.Invoke();
                closeCallback = null;
                EventReporter.SendSettingsEvent(adInfo.Notes, placement, requestId, StringTable.GetString46());
            }
        }
        private void OnAdClicked() {
            DebugLogger.LogInfoPortion(StringTable.ClickedMessage());
            Clicked?.Invoke();
            EventReporter.SendVideoEventB(adInfo.Notes, placement, requestId, adType, adConfig.InterstitialUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adInfo.Summary);
        }
        /// <summary>
        /// Before Initialize, this returns a new record each call that is not stored, so changes to
        /// it are lost.
        /// </summary>
        public TextRecord GetStatus() {
            if (adInfo is not null) {
                return adInfo;
            }
            else {
                return CreateAdInfo();
            }
        }
        public string GetReference() {
            return StringTable.ProviderName();
        }
        /// <summary>
        /// Reports a won auction using Offset scaled by 1000, the same scale that
        /// UnregisterListener uses.
        /// </summary>
        public void RegisterListener(Measurement bidInfo) {
            BigoBaseAd<BigoInterstitialRequest>.BigoAdBid a = interstitialAd.GetBid();
            if (a is null) return;
            DebugLogger.LogInfoPortion(string.Format(StringTable.BidWinFormat(), bidInfo.Offset, bidInfo.Note));
            a.notifyWin(bidInfo.Offset * 1000, StringTable.BidderName());
        }
        public void Initialize() {
            DebugLogger.LogInfoPortion(StringTable.InitializingMessage());
            adInfo = CreateAdInfo();
            // Requires Configure to have run, since the unit id is read from adConfig.
            interstitialAd = new BigoInterstitialAd(adConfig.InterstitialUnitId);
            interstitialAd.OnLoad += OnAdLoaded;
            interstitialAd.OnLoadFailed += OnAdLoadFailed;
            interstitialAd.OnAdClicked += OnAdClicked;
            interstitialAd.OnAdDismissed += OnAdDismissed;
            interstitialAd.OnAdError += OnAdError;
            interstitialAd.OnAdShowed += OnAdShowed;
            // A positive RetryDelaySeconds defers only this first load. Otherwise loading starts
            // right away.
            if (RetryDelaySeconds > 0) {
                IEnumeratorTool.InvokeAfterDelay2(RetryDelaySeconds, LoadAd);
            }
            else {
                LoadAd();
            }
        }
        /// <summary>
        /// Destroys the previous ad before loading a new request on the same instance. It needs
        /// adInfo from Initialize, because the new request id is written into it.
        /// </summary>
        public void LoadAd() {
            interstitialAd?.DestroyAd();
            BigoInterstitialRequest a = new BigoInterstitialRequest();
            interstitialAd?.Load(a);
            requestId = SessionUtility.GenerateGuidA();
            adInfo.Author = requestId;
            EventReporter.SendSeasonEvent(adInfo.Notes, placement, requestId, adInfo.Summary, adInfo.Title, adInfo.Category, adInfo.Header, StringTable.GetString10());
        }
        private void OnAdShowed() {
            DebugLogger.LogInfoPortion(StringTable.ShowedMessage());
            Showed?.Invoke();
            EventReporter.SendMissionEventB(adInfo.Notes, placement, requestId, adType, adConfig.InterstitialUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adInfo.Summary, adInfo.Category, StringTable.GetString10());
            // Revenue is reported with the amount captured when this ad loaded.
            AnalyticsReporter.TrackRevenue(adInfo.Notes, placement, requestId, adType, adConfig.InterstitialUnitId, adInfo.Amount, adInfo.Summary, adInfo.Category, StringTable.GetString10());
            BigoAdsManager.LogRewardShowCountAlt();
        }
        public double GetAmount() {
            // Returns zero while the manager is not ready, before Initialize, or when no ad is
            // loaded. Otherwise it returns the loaded bid's amount.
            if (!BigoAdsManager.IsSplashReadyAlt()) {
                DebugLogger.LogWarningReport(GetReference() + StringTable.GetString163());
                return 0.00;
            }
            else {
                if (adInfo is null || !IsAvailable()) {
                    return 0;
                }
                return adInfo.Amount;
            }
        }
        private void OnAdDismissed() {
            DebugLogger.LogInfoPortion(StringTable.DismissedMessage());
            Dismissed?.Invoke();
            closeCallback?.Invoke();
            closeCallback = null;
            // Clears the request id to a fixed value after use. The LoadAd call below then
            // replaces it with a new id.
            requestId = StringTable.GetString10();
            adInfo.Author = requestId;
            LoadAd();
        }
    }
}
