/*
 * Manages a single Google Mobile Ads app-open ad. It loads the ad into appOpenAd, shows it on
 * request, and loads again after each close, each show failure and each load failure. The
 * Initialize and ResetRequest methods build a fresh TextRecord and start a load through LoadAdE.
 * HandleAdLoaded then stores the ad and wires its events to the private handlers. Show calls keep
 * the caller's callback in pendingCallback. HandleFullScreenClosed or HandleFullScreenFailed
 * invokes and clears it, or it runs at once when no ad is ready. Both unitConfig and record must
 * be set before any load or show, since both are dereferenced without null checks.
 */
namespace AdSdk {
    using System;
    using System.Collections;
    using UnityEngine;
    using GoogleMobileAds.Api;

    /// <summary>
    /// Cancel and Refund, whose names match the two interfaces, both lead into the show flow below
    /// rather than into any payment logic.
    /// </summary>
    public class AppOpenAdController : IPaymentCanceller, IPaymentGateway {
        /// <summary>
        /// These delegate fields are raised from the ad callbacks: OnLoaded and OnLoadFailed from
        /// HandleAdLoaded, OnAdOpened from HandleAdClicked, OnDismissed from
        /// HandleImpressionRecorded, and OnShowFailed and OnAdClosed from the full-screen handlers.
        /// Because they are public fields, a subscriber that assigns with = replaces earlier ones.
        /// </summary>
        public Action OnLoaded;
        public Action OnLoadFailed;
        public Action OnAdOpened;
        public Action OnDismissed;
        public Action OnShowFailed;
        public Action OnAdClosed;
        /// <summary>
        /// Supplies SplashUnitId for loads and for CreateRecord, and InterstitialUnitId for several
        /// reports. Every LoadAd variant dereferences it, so a SetUnitConfig or Configure call must
        /// come first.
        /// </summary>
        private DisplayRecord unitConfig;
        /// <summary>
        /// Holds the completion callback of the show in progress. It is nulled right after it runs,
        /// so it fires at most once per show, and a second show started first overwrites it.
        /// </summary>
        private Action pendingCallback;
        private AppOpenAd appOpenAd;
        /// <summary>
        /// Counts consecutive load failures and drives the backoff in HandleAdLoaded. It is reset
        /// to 0 after a successful load.
        /// </summary>
        private int retryAttempt;
        /// <summary>
        /// Reporting record for the current request. Author mirrors requestId and Amount holds the
        /// latest paid value. It is replaced only by the Initialize and ResetRequest methods.
        /// </summary>
        private TextRecord record;
        private string placement;
        /// <summary>
        /// A new id is generated for each load and shared by every report sent for that load and
        /// its show.
        /// </summary>
        private string requestId;
        /// <summary>
        /// Realtime timestamp taken when a load starts. On success it is passed together with the
        /// completion time to SendFloatEventH.
        /// </summary>
        private float loadStartTime;

        /// <summary>
        /// Like the other SetUnitConfig methods and Configure, this only logs the summary and
        /// replaces unitConfig. New unit ids take effect on the next load, not on an ad that is
        /// already held.
        /// </summary>
        public void SetUnitConfigA(DisplayRecord config) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString117() + config.Summarize());
            unitConfig = config;
        }

        public void Configure(DisplayRecord config) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString117() + config.Summarize());
            unitConfig = config;
        }

        /// <summary>
        /// Returns true only when an ad is held and the SDK reports it can be shown. Holding a
        /// loaded ad is not enough on its own.
        /// </summary>
        public bool IsAdReadyA() {
            if (appOpenAd == null) {
                DebugLogger.LogInfoPortion(Strings.StringTable.GetString124());
                return false;
            }
            return appOpenAd.CanShowAd();
        }

        /// <summary>
        /// Format tag passed to TextRecord and to most reports. It is initialized once, when the
        /// class is first used.
        /// </summary>
        private static readonly string AdFormat = Strings.StringTable.GetString61();

        /// <summary>
        /// Returns the live record when there is one. Otherwise it returns a new record that is not
        /// stored, so each later call builds another.
        /// </summary>
        public TextRecord GetStatus() {
            if (record != null) return record;
            return CreateRecord();
        }

        /// <summary>
        /// Coroutine started on load failure. WaitForSeconds counts scaled time, so a
        /// Time.timeScale of 0 holds the retry back until time runs again.
        /// </summary>
        private IEnumerator ReloadAfterDelay(float delaySeconds) {
            yield return new WaitForSeconds(delaySeconds);
            LoadAdE();
        }

        /// <summary>
        /// Attached to the ad's OnAdClicked in HandleAdLoaded. It raises OnAdOpened and reports the
        /// click with the current amount and placement.
        /// </summary>
        private void HandleAdClicked() {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString137());
            OnAdOpened?.Invoke();
            EventReporter.SendVideoEventB(record.Notes, placement, requestId, AdFormat, unitConfig.InterstitialUnitId, AdMobManager.FormatValueC(record.Amount), record.Summary);
        }

        public void SetUnitConfigC(DisplayRecord config) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString156() + config.Summarize());
            unitConfig = config;
        }

        /// <summary>
        /// Replaces record before loading because LoadAdE writes record.Author. Calling it again
        /// discards any Amount gathered on the previous record.
        /// </summary>
        public void InitializeRequest() {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString139());
            record = CreateRecord();
            LoadAdE();
        }

        public string GetTagA() {
            return Strings.StringTable.GetString128();
        }

        public bool IsAdReadyB() {
            if (appOpenAd == null) {
                DebugLogger.LogInfoPortion(Strings.StringTable.GetString140());
                return false;
            }
            return appOpenAd.CanShowAd();
        }

        /// <summary>
        /// Returns record.Amount only when HasCachedRewarded is true and an ad is showable.
        /// Otherwise each branch returns its own fixed constant, and the constants differ between
        /// the GetEstimatedValue variants.
        /// </summary>
        public double GetEstimatedValueA() {
            if (!AdMobManager.HasCachedRewarded()) {
                DebugLogger.LogWarningReport(GetReference() + Strings.StringTable.GetString136());
                return -1020;
            }
            if (record != null && IsAvailable()) return record.Amount;
            return -8076;
        }

        /// <summary>
        /// Only logs a fixed message.
        /// </summary>
        public void HandleRewardA(Measurement measurement) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString116());
        }

        public string GetTagB() {
            return Strings.StringTable.GetString128();
        }

        public void SetUnitConfigD(DisplayRecord config) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString146() + config.Summarize());
            unitConfig = config;
        }

        public double GetEstimatedValueB() {
            if (!AdMobManager.HasCachedRewarded()) {
                DebugLogger.LogWarningReport(GetReference() + Strings.StringTable.GetString163());
                return 2916;
            }
            if (record != null && IsAvailable()) return record.Amount;
            return 7902;
        }

        /// <summary>
        /// Same lookup as GetStatus: the stored record, or an unsaved new one.
        /// </summary>
        public TextRecord GetRequestDataB() {
            if (record != null) return record;
            return CreateRecord();
        }

        /// <summary>
        /// Gates every show path and every amount getter. It logs when no ad is held.
        /// </summary>
        public bool IsAvailable() {
            if (appOpenAd == null) {
                DebugLogger.LogInfoPortion(Strings.StringTable.GetString140());
                return false;
            }
            return appOpenAd.CanShowAd();
        }

        /// <summary>
        /// Shows with a fixed placement name and no completion callback.
        /// </summary>
        public void ShowAdDefaultA() {
            Refund(Strings.StringTable.GetString118(), null);
        }

        public TextRecord GetRequestDataC() {
            if (record != null) return record;
            return CreateRecord();
        }

        /// <summary>
        /// Core show routine, which the parameterless show methods delegate to. Placement and
        /// callback are stored first so the ad handlers report and complete against this call. When
        /// an ad is ready, the callback waits for the close or fail handler. Otherwise a new load
        /// starts, the callback runs at once, and a settings event is sent carrying the new load's
        /// requestId.
        /// </summary>
        public void Refund(string placementName, Action onFinished) {
            pendingCallback = onFinished;
            placement = placementName;
            // Completion does not happen here. It arrives later through HandleFullScreenClosed or
            // HandleFullScreenFailed.
            if (IsAvailable()) {
                appOpenAd.Show();
            } else {
                // Loading first means the report below already carries the requestId of the
                // replacement load.
                LoadAdE();
                pendingCallback?.Invoke();
                pendingCallback = null;
                EventReporter.SendSettingsEvent(record.Notes, placement, requestId, Strings.StringTable.GetString46());
            }
        }

        /// <summary>
        /// Same sequence as InitializeRequest: a new record, then a load.
        /// </summary>
        public void ResetRequestA() {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString139());
            record = CreateRecord();
            LoadAdE();
        }

        public TextRecord GetRequestDataD() {
            if (record != null) return record;
            return CreateRecord();
        }

        private void HandleFullScreenOpened() {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString134());
        }

        /// <summary>
        /// Destroys any held ad before requesting a new one, so IsAvailable returns false until
        /// HandleAdLoaded stores the result. The LoadAd variants differ only in the tag passed to
        /// SendSeasonEvent.
        /// </summary>
        public void LoadAdA() {
            if (appOpenAd != null) {
                appOpenAd.Destroy();
                appOpenAd = null;
            }
            var request = new AdRequest();
            AppOpenAd.Load(unitConfig.SplashUnitId, request, HandleAdLoaded);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, record.Header, Strings.StringTable.GetString169());
            loadStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Despite its name, this clears nothing. It shows the ad with a fixed placement and no
        /// callback.
        /// </summary>
        public void Reset() {
            Refund(Strings.StringTable.GetString10(), null);
        }

        public TextRecord GetRequestDataE() {
            if (record != null) return record;
            return CreateRecord();
        }

        public string GetReference() {
            return Strings.StringTable.GetString148();
        }

        /// <summary>
        /// Inline form of Refund's logic. Only the string tag in the fallback report differs.
        /// </summary>
        public void ShowAdWithPlacementB(string placementName, Action onFinished) {
            pendingCallback = onFinished;
            placement = placementName;
            if (IsAvailable()) {
                appOpenAd.Show();
            } else {
                LoadAdE();
                pendingCallback?.Invoke();
                pendingCallback = null;
                EventReporter.SendSettingsEvent(record.Notes, placement, requestId, Strings.StringTable.GetString144());
            }
        }

        public void SetUnitConfigE(DisplayRecord config) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString132() + config.Summarize());
            unitConfig = config;
        }

        /// <summary>
        /// Shows the ad and passes onFinished as the completion callback, so it runs after close,
        /// after a show failure, or at once when nothing is ready.
        /// </summary>
        public void Cancel(Action onFinished) {
            Refund(Strings.StringTable.GetString10(), onFinished);
        }

        public string GetTagC() {
            return Strings.StringTable.GetString148();
        }

        /// <summary>
        /// Builds the record before the first load. It must run before any show, because the show
        /// paths read record.Notes.
        /// </summary>
        public void Initialize() {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString157());
            record = CreateRecord();
            LoadAdE();
        }

        public void ResetRequestC() {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString157());
            record = CreateRecord();
            LoadAdE();
        }

        public TextRecord GetRequestDataF() {
            if (record != null) return record;
            return CreateRecord();
        }

        /// <summary>
        /// Same checks as GetEstimatedValueA, with different fallback constants.
        /// </summary>
        public double GetEstimatedValueC() {
            if (!AdMobManager.HasCachedRewarded()) {
                DebugLogger.LogWarningReport(GetReference() + Strings.StringTable.GetString163());
                return 681;
            }
            if (record != null && IsAvailable()) return record.Amount;
            return 9835;
        }

        /// <summary>
        /// Stores the paid value, after passing it through AdMobManager.ScaleByMillion, into
        /// record.Amount. The amount getters return that value while an ad is showable. The value
        /// is also reported to both EventReporter and AnalyticsReporter.
        /// </summary>
        private void HandleAdPaid(AdValue adValue) {
            DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.GetString142(), adValue.Precision, adValue.CurrencyCode, adValue.Value));
            record.Amount = AdMobManager.ScaleByMillion(adValue.Value);
            EventReporter.SendMissionEventB(record.Notes, placement, requestId, AdFormat, unitConfig.InterstitialUnitId, AdMobManager.FormatValueC(record.Amount), record.Summary, record.Category, Strings.StringTable.GetString10());
            AnalyticsReporter.TrackRevenue(record.Notes, placement, requestId, AdFormat, unitConfig.SplashUnitId, record.Amount, record.Summary, record.Category, Strings.StringTable.GetString10());
        }

        /// <summary>
        /// Load callback shared by every LoadAd variant. A non-null error and a null ad are both
        /// treated as failure.
        /// </summary>
        private void HandleAdLoaded(AppOpenAd ad, LoadAdError error) {
            if (error != null || ad == null) {
                OnLoadFailed?.Invoke();
                // Backoff delay is 2 to the power min(6, retryAttempt) seconds. Failures 1, 2 and
                // 3 wait 2, 4 and 8 s, and the sixth failure and every later one wait 64 s.
                retryAttempt++;
                var delay = Math.Pow(2, Math.Min(6, retryAttempt));
                IEnumeratorTool.RegisterCoroutine6(ReloadAfterDelay((float)delay));
                DebugLogger.LogInfoPortion(string.Format(Strings.StringTable.GetString125(), error));
                EventReporter.SendDeckEvent(record.Notes, placement, requestId, AdFormat, AdMobManager.FormatValueC(record.Amount), string.Format(Strings.StringTable.GetString84(), error), unitConfig.SplashUnitId, record.Summary, record.Category, Strings.StringTable.GetString10());
            } else {
                DebugLogger.LogInfoPortion(Strings.StringTable.GetString126() + ad.GetResponseInfo()?.ToString());
                // A different ad that can still be shown is destroyed before the field is
                // overwritten, so its SDK resources are released rather than left unreferenced.
                if (appOpenAd != null && appOpenAd != ad && appOpenAd.CanShowAd()) appOpenAd.Destroy();
                appOpenAd = ad;
                // Handlers are attached to each newly loaded ad object. Nothing is carried over
                // from a previous ad.
                appOpenAd.OnAdPaid += HandleAdPaid;
                appOpenAd.OnAdImpressionRecorded += HandleImpressionRecorded;
                appOpenAd.OnAdClicked += HandleAdClicked;
                appOpenAd.OnAdFullScreenContentOpened += HandleFullScreenOpened;
                appOpenAd.OnAdFullScreenContentFailed += HandleFullScreenFailed;
                appOpenAd.OnAdFullScreenContentClosed += HandleFullScreenClosed;
                DebugLogger.LogInfoPortion(Strings.StringTable.GetString127());
                OnLoaded?.Invoke();
                // Resetting the counter here makes the next failure wait 2 s again.
                retryAttempt = 0;
                EventReporter.SendDetailedEventB(record.Notes, placement, requestId, AdFormat, AdMobManager.FormatValueC(record.Amount), unitConfig.InterstitialUnitId, record.Summary, record.Category, Strings.StringTable.GetString10());
                EventReporter.SendFloatEventH(record.Summary, loadStartTime, Time.realtimeSinceStartup, record.Notes);
            }
        }

        /// <summary>
        /// Fixed placement, no callback. It delegates to Refund.
        /// </summary>
        public void ShowAdWithPlacementC() {
            Refund(Strings.StringTable.GetString118(), null);
        }

        public string GetTagD() {
            return Strings.StringTable.GetString128();
        }

        /// <summary>
        /// Same as LoadAdA, including the fixed event tag.
        /// </summary>
        public void LoadAdB() {
            if (appOpenAd != null) {
                appOpenAd.Destroy();
                appOpenAd = null;
            }
            var request = new AdRequest();
            AppOpenAd.Load(unitConfig.SplashUnitId, request, HandleAdLoaded);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, record.Header, Strings.StringTable.GetString169());
            loadStartTime = Time.realtimeSinceStartup;
        }

        public TextRecord GetRequestDataG() {
            if (record != null) return record;
            return CreateRecord();
        }

        public void SetUnitConfigF(DisplayRecord config) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString156() + config.Summarize());
            unitConfig = config;
        }

        public void ShowAdWithDefaultPlacementA() {
            Refund(Strings.StringTable.GetString150(), null);
        }

        /// <summary>
        /// Raises OnAdClosed and runs the stored callback once. It then sets requestId and
        /// record.Author to a fixed string and preloads the next ad. LoadAdE immediately assigns a
        /// new requestId.
        /// </summary>
        private void HandleFullScreenClosed() {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString152());
            OnAdClosed?.Invoke();
            pendingCallback?.Invoke();
            pendingCallback = null;
            requestId = Strings.StringTable.GetString10();
            record.Author = requestId;
            LoadAdE();
        }

        /// <summary>
        /// Shows under a fixed placement and forwards onFinished as the completion callback.
        /// </summary>
        public void ShowAdDefaultB(Action onFinished) {
            Refund(Strings.StringTable.GetString135(), onFinished);
        }

        /// <summary>
        /// Same flow as Refund, with the caller's placement and its own fallback report tag.
        /// </summary>
        public void ShowAdWithPlacementC(string placementName, Action onFinished) {
            pendingCallback = onFinished;
            placement = placementName;
            if (IsAvailable()) {
                appOpenAd.Show();
            } else {
                LoadAdE();
                pendingCallback?.Invoke();
                pendingCallback = null;
                EventReporter.SendSettingsEvent(record.Notes, placement, requestId, Strings.StringTable.GetString144());
            }
        }

        /// <summary>
        /// Fallback constants differ from the other variants, but the checks are identical.
        /// </summary>
        public double GetEstimatedValueD() {
            if (!AdMobManager.HasCachedRewarded()) {
                DebugLogger.LogWarningReport(GetReference() + Strings.StringTable.GetString136());
                return -7896;
            }
            if (record != null && IsAvailable()) return record.Amount;
            return -3444;
        }

        /// <summary>
        /// Only logs. This class keeps no listener list.
        /// </summary>
        public void UnregisterListener(Measurement measurement) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString123());
        }

        public TextRecord GetRequestDataH() {
            if (record != null) return record;
            return CreateRecord();
        }

        public TextRecord GetRequestDataI() {
            if (record != null) return record;
            return CreateRecord();
        }

        public TextRecord GetRequestDataJ() {
            if (record != null) return record;
            return CreateRecord();
        }

        /// <summary>
        /// Same as LoadAdA apart from the tag sent with the load event.
        /// </summary>
        public void LoadAdC() {
            if (appOpenAd != null) {
                appOpenAd.Destroy();
                appOpenAd = null;
            }
            var request = new AdRequest();
            AppOpenAd.Load(unitConfig.SplashUnitId, request, HandleAdLoaded);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, record.Header, Strings.StringTable.GetString10());
            loadStartTime = Time.realtimeSinceStartup;
        }

        public void SetUnitConfigG(DisplayRecord config) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString117() + config.Summarize());
            unitConfig = config;
        }

        public void ShowAdWithDefaultPlacementC() {
            Refund(Strings.StringTable.GetString150(), null);
        }

        public TextRecord GetRequestDataK() {
            if (record != null) return record;
            return CreateRecord();
        }

        public TextRecord GetRequestDataL() {
            if (record != null) return record;
            return CreateRecord();
        }

        /// <summary>
        /// Shows under a fixed placement without a callback.
        /// </summary>
        public void ShowAdWithDefaultPlacementD() {
            Refund(Strings.StringTable.GetString10(), null);
        }

        /// <summary>
        /// Same flow as Refund. The placement is stored before the availability check so every
        /// report uses it.
        /// </summary>
        public void ShowAdWithPlacementD2(string placementName, Action onFinished) {
            pendingCallback = onFinished;
            placement = placementName;
            if (IsAvailable()) {
                appOpenAd.Show();
            } else {
                LoadAdE();
                pendingCallback?.Invoke();
                pendingCallback = null;
                EventReporter.SendSettingsEvent(record.Notes, placement, requestId, Strings.StringTable.GetString46());
            }
        }

        /// <summary>
        /// The splash unit id comes through ?., so Title is null when unitConfig is unset. Amount
        /// starts at AdMobManager.TimeoutSeconds until HandleAdPaid overwrites it.
        /// </summary>
        private TextRecord CreateRecord() {
            return new TextRecord(AdFormat) {
                Title = unitConfig?.SplashUnitId, Summary = EventReporter.UserKeys.DeviceKey.ToString(), Notes = EventReporter.EventKeys.CategoryKey.ToString(), Amount = AdMobManager.TimeoutSeconds, Category = EventReporter.AppKeys.RegionKey
            };
        }

        public string GetTagE() {
            return Strings.StringTable.GetString128();
        }

        public void ResetRequestD() {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString139());
            record = CreateRecord();
            LoadAdE();
        }

        /// <summary>
        /// Same check as IsAvailable, with a different log message when no ad is held.
        /// </summary>
        public bool IsAdReadyC() {
            if (appOpenAd == null) {
                DebugLogger.LogInfoPortion(Strings.StringTable.HrbyEVJS());
                return false;
            }
            return appOpenAd.CanShowAd();
        }

        /// <summary>
        /// New record, then a load through LoadAdE.
        /// </summary>
        public void ResetRequestE() {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString119());
            record = CreateRecord();
            LoadAdE();
        }

        public void ShowAdWithDefaultPlacementE() {
            Refund(Strings.StringTable.GetString118(), null);
        }

        public void ResetRequestF() {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString157());
            record = CreateRecord();
            LoadAdE();
        }

        /// <summary>
        /// Runs on the ad's impression event. It raises OnDismissed, then calls
        /// AdMobManager.LogStoredCountB.
        /// </summary>
        private void HandleImpressionRecorded() {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString147());
            OnDismissed?.Invoke();
            AdMobManager.LogStoredCountB();
        }

        public void SetUnitConfigH(DisplayRecord config) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString146() + config.Summarize());
            unitConfig = config;
        }

        /// <summary>
        /// Forwards onFinished to Refund with a fixed placement.
        /// </summary>
        public void ShowAdDefaultC(Action onFinished) {
            Refund(Strings.StringTable.GetString135(), onFinished);
        }

        /// <summary>
        /// Checks HasCachedRewarded, then showability, with fixed fallback constants.
        /// </summary>
        public double GetEstimatedValueF() {
            if (!AdMobManager.HasCachedRewarded()) {
                DebugLogger.LogWarningReport(GetReference() + Strings.StringTable.GetString136());
                return 5622;
            }
            if (record != null && IsAvailable()) return record.Amount;
            return -1075;
        }

        public void SetUnitConfigI(DisplayRecord config) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString146() + config.Summarize());
            unitConfig = config;
        }

        public string GetTagF() {
            return Strings.StringTable.GetString148();
        }

        /// <summary>
        /// Only logs and keeps no state.
        /// </summary>
        public void RegisterListener(Measurement measurement) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString116());
        }

        /// <summary>
        /// Destroys the held ad, then loads. Only the event tag differs from the other variants.
        /// </summary>
        public void LoadAdD() {
            if (appOpenAd != null) {
                appOpenAd.Destroy();
                appOpenAd = null;
            }
            var request = new AdRequest();
            AppOpenAd.Load(unitConfig.SplashUnitId, request, HandleAdLoaded);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, record.Header, Strings.StringTable.GetString158());
            loadStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Internal paths load through this variant: initialization, the not-ready show branch,
        /// close, show failure and the retry coroutine.
        /// </summary>
        public void LoadAdE() {
            if (appOpenAd != null) {
                appOpenAd.Destroy();
                appOpenAd = null;
            }
            var request = new AdRequest();
            AppOpenAd.Load(unitConfig.SplashUnitId, request, HandleAdLoaded);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, record.Header, Strings.StringTable.GetString10());
            loadStartTime = Time.realtimeSinceStartup;
        }

        public void ShowAdWithDefaultPlacementF() {
            Refund(Strings.StringTable.GetString150(), null);
        }

        /// <summary>
        /// Mirrors the close path. It raises OnShowFailed, completes the pending callback once,
        /// reports the error text, then loads a replacement. LoadAdE destroys the failed ad.
        /// </summary>
        private void HandleFullScreenFailed(AdError error) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString143());
            OnShowFailed?.Invoke();
            pendingCallback?.Invoke();
            pendingCallback = null;
            EventReporter.SendDetailedEventC(record.Notes, placement, requestId, string.Format(Strings.StringTable.GetString84(), error), AdFormat, unitConfig.InterstitialUnitId, AdMobManager.FormatValueC(record.Amount), record.Summary, record.Category, Strings.StringTable.GetString10());
            LoadAdE();
        }

        public void HandleRewardD(Measurement measurement) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString116());
        }

        public TextRecord GetRequestDataM() {
            if (record != null) return record;
            return CreateRecord();
        }

        /// <summary>
        /// Same flow as Refund for a caller-supplied placement and callback.
        /// </summary>
        public void ShowAdWithPlacementE(string placementName, Action onFinished) {
            pendingCallback = onFinished;
            placement = placementName;
            if (IsAvailable()) {
                appOpenAd.Show();
            } else {
                LoadAdE();
                pendingCallback?.Invoke();
                pendingCallback = null;
                EventReporter.SendSettingsEvent(record.Notes, placement, requestId, Strings.StringTable.GetString46());
            }
        }

        /// <summary>
        /// Same flow again. Only the fallback report tag differs.
        /// </summary>
        public void ShowAdWithPlacementF(string placementName, Action onFinished) {
            pendingCallback = onFinished;
            placement = placementName;
            if (IsAvailable()) {
                appOpenAd.Show();
            } else {
                LoadAdE();
                pendingCallback?.Invoke();
                pendingCallback = null;
                EventReporter.SendSettingsEvent(record.Notes, placement, requestId, Strings.StringTable.GetString144());
            }
        }

        public void HandleRewardE(Measurement measurement) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString116());
        }

        public void SetUnitConfigJ(DisplayRecord config) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString156() + config.Summarize());
            unitConfig = config;
        }

        /// <summary>
        /// Unlike the GetEstimatedValue variants, this returns 0 for both fallback cases. A 0 can
        /// therefore mean no cached rewarded state, no showable ad, or a missing record.
        /// </summary>
        public double GetAmount() {
            if (!AdMobManager.HasCachedRewarded()) {
                DebugLogger.LogWarningReport(GetReference() + Strings.StringTable.GetString163());
                return 0;
            }
            if (record != null && IsAvailable()) return record.Amount;
            return 0;
        }

        /// <summary>
        /// Same as LoadAdD, including its event tag.
        /// </summary>
        public void LoadAdF() {
            if (appOpenAd != null) {
                appOpenAd.Destroy();
                appOpenAd = null;
            }
            var request = new AdRequest();
            AppOpenAd.Load(unitConfig.SplashUnitId, request, HandleAdLoaded);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, record.Header, Strings.StringTable.GetString158());
            loadStartTime = Time.realtimeSinceStartup;
        }

        public string GetTagG() {
            return Strings.StringTable.GetString148();
        }

        public void HandleRewardF(Measurement measurement) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString116());
        }

        public string GetTagH() {
            return Strings.StringTable.GetString128();
        }

        /// <summary>
        /// Same sequence as Initialize: a new record, then a load.
        /// </summary>
        public void ResetRequestH() {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetString157());
            record = CreateRecord();
            LoadAdE();
        }

        /// <summary>
        /// Shows under a fixed placement with no completion callback.
        /// </summary>
        public void ShowAdWithDefaultPlacementG() {
            Refund(Strings.StringTable.GetString118(), null);
        }
    }
}
