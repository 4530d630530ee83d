/*
 * Wraps one Bigo rewarded ad for the ad SDK: Configure stores the placement, Initialize builds the
 * tracking record and the ad and subscribes the private handlers, and RecreateAd loads a new ad
 * under a fresh session id. Configure must come before Initialize, and Initialize before
 * RecreateAd or any show, because those paths read placement and record without checks. The ad's
 * callbacks update the shared record, raise the public Action events and send reporting events.
 * ProcessPayment, RequestAuthorization and Connect show the ad, and the show result goes to a
 * one-shot callback. RegisterListener and UnregisterListener report auction wins and losses back
 * to the current bid.
 */
namespace AdSdk {
    public class BigoRewardedController : IPaymentProcessor, IPaymentGateway {
        public System.Action OnLoaded;
        public System.Action OnLoadFailed;
        public System.Action OnShown;
        public System.Action OnError;
        public System.Action OnDismissed;
        public System.Action OnClicked;
        public System.Action OnRewarded;
        private BigoAds.Scripts.Api.BigoRewardedAd rewardedAd;
        private DisplayRecord placement;
        /// <summary>
        /// One-shot show result: set when a show is requested, and cleared after its first call so
        /// that a later dismiss or error cannot report again.
        /// </summary>
        private System.Action<bool> showCallback;
        /// <summary>
        /// Set only by ProcessPayment and cleared on dismissal, so each close handler runs at most
        /// once.
        /// </summary>
        private System.Action closeCallback;
        private int retryCount;
        private TextRecord record;
        private string sceneName;
        /// <summary>
        /// Ties the reporting events of one load-and-show cycle together; RecreateAd and
        /// HandleDismissed replace it.
        /// </summary>
        private string sessionId;
        private float floorPrice;
        public string GetReference() {
            return Strings.StringTable.q2eK1hzO();
        }
        public void RegisterListener(Measurement winInfo) {
            // Nothing is reported when the ad holds no bid. The price is multiplied by 1000 to
            // undo the division in UpdatePriceFromBid, so an Offset of 2.5 is sent as 2500.
            BigoAds.Scripts.Common.BigoBaseAd<BigoAds.Scripts.Api.BigoRewardedRequest>.BigoAdBid bid = rewardedAd.GetBid();
            if (bid != null) {
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.ZH6vOxHs(), GetReference(), winInfo.Offset, winInfo.Note));
                bid.notifyWin(winInfo.Offset * 1000d, Strings.StringTable.OCz6uept());
            }
        }
        public bool IsAvailable() {
            if (rewardedAd == null) {
                DebugLogger.LogErrorText(Strings.StringTable.kF3G1jU4());
                return false;
            }
            return rewardedAd.IsLoaded();
        }
        public string GetAdVersion() {
            return Strings.StringTable.j53152M2();
        }
        private TextRecord CreateRecord() {
            // With no placement the title is null and the rating falls back to 0.
            return new TextRecord(AdFormat){Title = placement?.RewardedUnitId, Summary = EventReporter.UserKeys.DeviceKey.ToString(), Notes = EventReporter.EventKeys.ActionKey.ToString(), Category = EventReporter.AppKeys.AppKey, Rating = placement?.Score ?? 0f};
        }
        private void HandleLoadFailed(int code, string message) {
            // Clears the in-flight flag that RecreateAd set when the load started.
            record.IsPublished = false;
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.chz(), GetReference(), record.Title, code, message));
            OnLoadFailed?.Invoke();
            EventReporter.SendDeckEvent(record.Notes, sceneName, sessionId, AdFormat, record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), string.Format(Strings.StringTable.cgp(), code, message), placement.RewardedUnitId, record.Summary, record.Category, record.Rating.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        private void HandleDismissed() {
            DebugLogger.LogInfoPortion(GetReference() + Strings.StringTable.xPgoBC8A());
            OnDismissed?.Invoke();
            // The close callback runs before the show result. If HandleRewarded has already sent
            // true, showCallback is null here and no false follows.
            closeCallback?.Invoke();
            closeCallback = null;
            showCallback?.Invoke(false);
            showCallback = null;
            // Resets the session id once the ad closes, so later events cannot reuse the id of the
            // finished show.
            sessionId = Strings.StringTable.GetString10();
            record.Author = sessionId;
        }
        private static readonly string AdFormat = Strings.StringTable._8h3bcnU();
        public void Connect() {
            RequestAuthorization(null);
        }
        public void Initialize() {
            DebugLogger.LogInfoPortion(GetReference() + Strings.StringTable.b2ibYrYr());
            record = CreateRecord();
            // Handlers are subscribed on this instance only. RecreateAd loads the same object
            // again and does not subscribe again.
            rewardedAd = new BigoAds.Scripts.Api.BigoRewardedAd(placement.RewardedUnitId);
            rewardedAd.OnLoad += HandleLoaded;
            rewardedAd.OnLoadFailed += HandleLoadFailed;
            rewardedAd.OnUserEarnedReward += HandleRewarded;
            rewardedAd.OnAdShowed += HandleShown;
            rewardedAd.OnAdError += HandleError;
            rewardedAd.OnAdDismissed += HandleDismissed;
            rewardedAd.OnAdClicked += HandleClicked;
        }
        private void HandleRewarded() {
            DebugLogger.LogInfoPortion(GetReference() + Strings.StringTable.v60qcYzM());
            OnRewarded?.Invoke();
            // Reports success and clears the callback, so a later dismissal does not send false as
            // well.
            showCallback?.Invoke(true);
            showCallback = null;
            EventReporter.ObserveEventB(record.Notes, sceneName, sessionId, AdFormat, placement.RewardedUnitId, record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        public void UnregisterListener(Measurement lossInfo) {
            BigoAds.Scripts.Common.BigoBaseAd<BigoAds.Scripts.Api.BigoRewardedRequest>.BigoAdBid bid = rewardedAd.GetBid();
            if (bid != null) {
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.UXalW4_N(), GetReference(), lossInfo.Value, lossInfo.Unit));
                // The loss price uses the same times-1000 scale as the win price, and the reason
                // given is always LowerThanHighestPrice.
                bid.notifyLoss(lossInfo.Value * 1000d, Strings.StringTable.OCz6uept(), BigoAds.Scripts.Api.Constant.BGAdLossReason.LowerThanHighestPrice);
            }
        }
        public double GetAmount() {
            // Returns 0 unless the manager reports ready and a loaded ad exists, so callers never
            // see a price for an ad that cannot be shown.
            if (!BigoAdsManager.IsSplashReadyAlt()) {
                DebugLogger.LogWarningReport(GetReference() + Strings.StringTable.npokL0_6());
                return 0d;
            }
            if (record != null && IsAvailable()) {
                return record.Amount;
            }
            return 0d;
        }
        private void HandleShown() {
            DebugLogger.LogInfoPortion(GetReference() + Strings.StringTable.Ud_Jtn5L());
            OnShown?.Invoke();
            EventReporter.SendMissionEventB(record.Notes, sceneName, sessionId, AdFormat, placement.RewardedUnitId, record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), record.Summary, record.Category, record.Rating.ToString(System.Globalization.CultureInfo.InvariantCulture));
            AnalyticsReporter.TrackRevenue(record.Notes, sceneName, sessionId, AdFormat, placement.RewardedUnitId, record.Amount, record.Summary, record.Category, record.Rating.ToString(System.Globalization.CultureInfo.InvariantCulture));
            // Adds to a show counter kept by the manager on every impression.
            BigoAdsManager.LogRewardShowCountAlt();
        }
        public void RecreateAd() {
            if (rewardedAd != null) {
                // Destroys the previous ad before loading again, and the later Load call is made
                // on that same instance.
                rewardedAd.DestroyAd();
            }
            BigoAds.Scripts.Api.BigoRewardedRequest request = new BigoAds.Scripts.Api.BigoRewardedRequest();
            rewardedAd?.Load(request);
            // Each load gets a new session id, and the record's Author is kept equal to it so
            // reporting events stay linked.
            sessionId = SessionUtility.GenerateGuidA();
            record.Author = sessionId;
            record.IsPublished = true;
            EventReporter.SendSeasonEvent(record.Notes, sceneName, sessionId, record.Summary, record.Title, record.Category, record.Header, record.Rating.ToString(System.Globalization.CultureInfo.InvariantCulture));
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.zGKA6HAu(), GetReference(), sessionId, record.Title, placement.Score));
        }
        public TextRecord GetStatus() {
            if (record != null) {
                return record;
            }
            // Before Initialize this returns a new record built from the placement, and that
            // record is not stored.
            return CreateRecord();
        }
        private void HandleLoaded() {
            record.IsPublished = false;
            // Takes the price from the bid first. A missing bid leaves the amount at 0, which the
            // next step replaces.
            UpdatePriceFromBid();
            if (record.Amount <= 0d) {
                // When the bid gives no positive price, the placement score is used in thousandths
                // instead: a Score of 1500 gives an Amount of 1.5.
                record.Amount = record.Rating / 1000d;
            }
            OnLoaded?.Invoke();
            // Resets the retry count after a successful load.
            retryCount = 0;
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.yO7f9YRh(), GetReference(), record.Title, record.Amount));
            EventReporter.SendDetailedEventB(record.Notes, sceneName, sessionId, AdFormat, record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), placement.RewardedUnitId, record.Summary, record.Category, record.Rating.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        public void ProcessPayment(string scene, System.Action<bool> onShowResult, System.Action onClosed) {
            sceneName = scene;
            // The scene is stored before showing so that every event raised during the show is
            // tagged with it.
            closeCallback = onClosed;
            RequestAuthorization(onShowResult);
        }
        public float FloorPrice {
            get {
                return floorPrice;
            }
            set {
                floorPrice = value;
            }
        }
        private void HandleError(int code, string message) {
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.vM2My7UZ(), GetReference(), code, message));
            OnError?.Invoke();
            // A show error ends the attempt with false, and clearing the callback stops any later
            // handler from answering again.
            showCallback?.Invoke(false);
            showCallback = null;
            EventReporter.SendDetailedEventC(record.Notes, sceneName, sessionId, string.Format(Strings.StringTable.cgp(), code, message), AdFormat, placement.RewardedUnitId, record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), record.Summary, record.Category, record.Rating.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
        private void UpdatePriceFromBid() {
            BigoAds.Scripts.Common.BigoBaseAd<BigoAds.Scripts.Api.BigoRewardedRequest>.BigoAdBid bid = rewardedAd.GetBid();
            if (bid != null) {
                // The bid price is divided by 1000 to get the Amount, so a price of 2500 becomes
                // 2.5.
                record.Amount = bid.getPrice() / 1000d;
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.r681y1ue(), GetReference(), bid.getPrice(), record.Amount));
            } else {
                record.Amount = 0d;
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.XVdYfIWI(), GetReference(), record.Amount));
            }
        }
        public void Configure(DisplayRecord newPlacement) {
            DebugLogger.LogInfoPortion(GetReference() + Strings.StringTable.chy() + newPlacement.Summarize());
            // The log uses newPlacement before it is stored, so the argument must not be null.
            placement = newPlacement;
        }
        private void HandleClicked() {
            DebugLogger.LogInfoPortion(GetReference() + Strings.StringTable.XTBK9i3A());
            OnClicked?.Invoke();
            EventReporter.SendVideoEventB(record.Notes, sceneName, sessionId, AdFormat, placement.RewardedUnitId, record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), record.Summary);
        }
        public void RequestAuthorization(System.Action<bool> onShowResult) {
            // The callback is stored before the availability check so that the ad's callbacks can
            // answer it once the ad is shown.
            showCallback = onShowResult;
            if (IsAvailable()) {
                DebugLogger.LogInfoPortion(GetReference() + Strings.StringTable.PwvtxjOZ());
                EventReporter.SendShortEvent(record.Notes, sceneName, sessionId, record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture));
                rewardedAd.Show();
            } else {
                DebugLogger.LogInfoPortion(GetReference() + Strings.StringTable.SjQTd00A());
                // When no ad is loaded the caller gets false at once and no show is tried.
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(record.Notes, sceneName, sessionId, Strings.StringTable.GetString46());
            }
        }
        /// <summary>
        /// A Unity coroutine that must be started from a MonoBehaviour. WaitForSeconds counts
        /// scaled time, so a time scale of 0 holds off the reload.
        /// </summary>
        private System.Collections.IEnumerator ReloadAfterDelay(float delaySeconds) {
            yield return new UnityEngine.WaitForSeconds(delaySeconds);
            RecreateAd();
        }
    }
}
