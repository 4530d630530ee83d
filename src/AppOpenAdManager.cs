/*
 * Runs one app-open ad slot through the MAX SDK. A setup method stores a DisplayRecord, builds a
 * TextRecord of tracking fields, subscribes this instance's handlers to the SDK's app-open
 * callbacks and starts the first load. Load methods request an ad for config.SplashUnitId, issue a
 * fresh requestId and note the start time. Show methods either display a ready ad, leaving the
 * stored completion callback for the hidden or display-failed handler, or start a reload and run
 * the callback at once. The SDK handlers raise the public Action fields, update record and send
 * events tagged with placement and requestId, and many public members share one body and differ
 * only in the log or event strings they pass.
 */
using System;

using OPS.Obfuscator.Attribute;
using Strings;
using UnityEngine;

namespace AdSdk
{
    /// <summary>
    /// One object holds one app-open slot. The state in config, record, placement, requestId,
    /// loadStartTime and the pending onClosed callback is shared by every load, show, query and SDK
    /// handler below, so any of them can change what the next event reports. A setup method
    /// (Initialize(DisplayRecord), Configure, Configure2, Setup, Prepare or LoadConfig) must run
    /// before any load or show call, because those read config and record without a null check.
    /// </summary>
    [NotObfuscatedCause("Class: Because the type might be a type called through reflection.")]
    [NotObfuscatedCause("Namespace: Because the type might be a type called through reflection.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public class AppOpenAdManager : IPaymentCanceller, IPaymentGateway
    {
        /// <summary>
        /// Raised as the first step of OnAppOpenLoaded, before record.Amount is overwritten, so a
        /// subscriber that reads a revenue getter here still sees the Amount from the previous
        /// load.
        /// </summary>
        public System.Action AdLoaded;

        /// <summary>
        /// Raised from OnAppOpenLoadFailed, which starts no new load and leaves onClosed alone; the
        /// next show call's not-ready path is what requests another ad.
        /// </summary>
        public System.Action AdLoadFailed;

        /// <summary>
        /// Raised from OnAppOpenClicked before the click is logged and reported.
        /// </summary>
        public System.Action AdClicked;

        /// <summary>
        /// Raised from OnAppOpenDisplayed before the impression is logged and reported.
        /// </summary>
        public System.Action AdDisplayed;

        /// <summary>
        /// Raised from OnAppOpenDisplayFailed before the pending completion callback runs and
        /// before a new load is requested.
        /// </summary>
        public System.Action AdDisplayFailed;

        /// <summary>
        /// Raised from OnAppOpenHidden ahead of onClosed, so these subscribers always run before
        /// the caller's own completion callback for that show.
        /// </summary>
        public System.Action AdHidden;

        /// <summary>
        /// Null until a setup method assigns it. The readiness checks test it for null, but the
        /// load methods, the show paths and CreateRecord read config.SplashUnitId directly and
        /// throw if it is still null.
        /// </summary>
        private DisplayRecord config;

        /// <summary>
        /// One pending completion callback. Every show call overwrites it, so a second show call
        /// made while an ad is on screen replaces the first caller's callback, and the first one
        /// then never runs. It is cleared right after each invocation so it runs at most once per
        /// show.
        /// </summary>
        private System.Action onClosed;

        /// <summary>
        /// Tracking fields rebuilt by each setup call through CreateRecord. Author follows
        /// requestId, Amount and Header are filled from the last loaded ad, and the other fields
        /// are read when events are sent.
        /// </summary>
        private TextRecord record;

        /// <summary>
        /// Null until one of the placement setters runs; it is passed unchanged into every event,
        /// so events sent before then carry a null placement.
        /// </summary>
        private string placement;

        /// <summary>
        /// Replaced by SessionUtility.GenerateGuidA on every load request and by
        /// StringTable.GetString10 once an ad is hidden; copied into record.Author each time so
        /// record and events agree.
        /// </summary>
        private string requestId;

        /// <summary>
        /// Seconds since startup from Time.realtimeSinceStartup at the latest load request. If two
        /// loads overlap, only the later start time is kept.
        /// </summary>
        private float loadStartTime;

        /// <summary>
        /// Read-only after the static constructor sets it; passed to each new TextRecord and to the
        /// load and load-failure events.
        /// </summary>
        private static readonly string AdFormat;

        /// <summary>
        /// Returns the Amount stored from the last loaded ad only while the SDK still reports an ad
        /// ready; before setup, or once no ad is ready, it returns a fixed fallback. The
        /// IsAvailable call also logs a warning when config is missing.
        /// </summary>
        public double EstimatedRevenue()
        {
            if (record != null && IsAvailable())
            {
                return record.Amount;
            }

            return -8500.0;
        }

        /// <summary>
        /// Returns the placement last set by one of the placement setters, or null if none has run.
        /// </summary>
        public string GetPlacement()
        {
            return placement;
        }

        /// <summary>
        /// Passes through a fixed text from StringTable; nothing is queried from the SDK here.
        /// </summary>
        public string GetSdkVersion()
        {
            return StringTable.GetSdkVersionText();
        }

        /// <summary>
        /// Same rule as EstimatedRevenue: the stored Amount while an ad is ready, otherwise this
        /// method's own fixed fallback.
        /// </summary>
        public double ExpectedRevenue()
        {
            if (record != null && IsAvailable())
            {
                return record.Amount;
            }

            return 1566.0;
        }

        /// <summary>
        /// Calls Cancel with no callback. Despite its name, this displays a ready ad; only when
        /// none is ready does it request a new load.
        /// </summary>
        public void ReloadAd()
        {
            Cancel(null);
        }

        /// <summary>
        /// Only writes an info log line built from StringTable text and GetReference.
        /// </summary>
        public void OnAdRewardEarned(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetRewardLogHead() + GetReference() + StringTable.GetRewardLogTail());
        }

        /// <summary>
        /// This overload only logs; it sets no config and subscribes nothing, so it cannot stand in
        /// for Initialize(DisplayRecord).
        /// </summary>
        public void Initialize()
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetInitLogTail());
        }

        /// <summary>
        /// False with a warning when config is null or has an empty SplashUnitId; otherwise the
        /// SDK's own readiness answer for that unit. The null test on config comes first, so the
        /// SplashUnitId read cannot throw here.
        /// </summary>
        public bool IsAdReady()
        {
            if (config == null || string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetReadyCheckLogHead() + GetReference() + StringTable.GetReadyCheckLogTail());
                return false;
            }

            return MaxSdk.IsAppOpenAdReady(config.SplashUnitId);
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdDismissed(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetDismissLogHead() + GetReference() + StringTable.GetDismissLogTail());
        }

        /// <summary>
        /// Same guard and SDK query as IsAdReady.
        /// </summary>
        public bool IsAdAvailable()
        {
            if (config == null || string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetReadyCheckLogHead() + GetReference() + StringTable.GetReadyCheckLogTail());
                return false;
            }

            return MaxSdk.IsAppOpenAdReady(config.SplashUnitId);
        }

        /// <summary>
        /// Returns the same placement field as GetPlacement.
        /// </summary>
        public string GetPlacementName()
        {
            return placement;
        }

        /// <summary>
        /// Handles the SDK's paid-revenue callback: it logs the unit id and adInfo, then reports
        /// adInfo.Revenue with the network name, unit id, placement and current requestId. It reads
        /// record without a check, which holds because it is subscribed only by a setup method that
        /// has already built record.
        /// </summary>
        private void OnAppOpenRevenuePaid(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetRevenueLogText() + adUnitId + StringTable.GetInfoSeparator() + adInfo.ToString());
            AnalyticsReporter.TrackRevenue(record.Notes, placement, requestId, adInfo.NetworkName, adInfo.AdUnitIdentifier, adInfo.Revenue, record.Summary, record.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Log, store settings, build record, subscribe, then load: record must exist before the
        /// handlers are attached and before RefreshAdLoad writes record.Author. Each call adds
        /// another subscription of all seven handlers, so calling this twice, or alongside another
        /// setup method, makes every SDK callback reach each handler once per call.
        /// </summary>
        public void Initialize(DisplayRecord settings)
        {
            DebugLogger.LogInfoPortion(StringTable.GetInitConfigLogHead() + GetReference() + StringTable.GetInitConfigLogTail() + settings.Summarize());
            config = settings;
            // Built after config is assigned, since CreateRecord copies config.SplashUnitId into
            // Title.
            record = CreateRecord();
            MaxSdkCallbacks.AppOpen.OnAdLoadedEvent += new Action<string, MaxSdkBase.AdInfo>(OnAppOpenLoaded);
            MaxSdkCallbacks.AppOpen.OnAdLoadFailedEvent += new System.Action<string, MaxSdkBase.ErrorInfo>(OnAppOpenLoadFailed);
            MaxSdkCallbacks.AppOpen.OnAdClickedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenClicked);
            MaxSdkCallbacks.AppOpen.OnAdDisplayedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenDisplayed);
            MaxSdkCallbacks.AppOpen.OnAdDisplayFailedEvent += new System.Action<string, MaxSdkBase.ErrorInfo, MaxSdkBase.AdInfo>(OnAppOpenDisplayFailed);
            MaxSdkCallbacks.AppOpen.OnAdHiddenEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenHidden);
            MaxSdkCallbacks.AppOpen.OnAdRevenuePaidEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenRevenuePaid);
            // Starts the first load right away, so an ad can be ready by the time a show method is
            // called.
            RefreshAdLoad();
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdPreloaded(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetListenerLogTail());
        }

        /// <summary>
        /// Returns the id of the latest load request, or the reset value set when an ad was hidden.
        /// </summary>
        public string GetRequestId()
        {
            return requestId;
        }

        /// <summary>
        /// Sets placement before Cancel so the show-miss event and any later SDK events carry the
        /// new name; Cancel then displays a ready ad or reloads and calls onComplete at once.
        /// </summary>
        public void SetPlacementAndLoad(string placementName, System.Action onComplete)
        {
            placement = placementName;
            Cancel(onComplete);
        }

        /// <summary>
        /// The callback is stored before the readiness check so that, when an ad is shown,
        /// OnAppOpenHidden or OnAppOpenDisplayFailed can run it later.
        /// </summary>
        public void ShowAdWhenReady(System.Action onComplete)
        {
            onClosed = onComplete;
            // Ready path: show and return without running onComplete; it runs when the SDK reports
            // the ad hidden or failing to display.
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadA() + GetReference() + StringTable.GetShowReadyLogTailA());
                return;
            }

            // Not-ready path. RefreshAdLoad runs first and replaces requestId, so the miss event
            // sent below carries the id of the new request, not the failed one. Trace: requestId
            // "a", nothing ready, RefreshAdLoad sets "b", onComplete runs, and the event is sent
            // with "b".
            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadA() + GetReference() + StringTable.GetShowMissLogTailA());
            // The caller's callback runs synchronously here, before the miss event is sent, and
            // the slot is cleared so no SDK handler runs it a second time.
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventA());
        }

        /// <summary>
        /// Returns the same placement field as GetPlacement.
        /// </summary>
        public string GetPlacementLabel()
        {
            return placement;
        }

        /// <summary>
        /// Same flow as ShowAdWhenReady, with the B set of log and event strings.
        /// </summary>
        public void QueueAdShow(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadB() + GetReference() + StringTable.GetShowReadyLogTailB());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadB() + GetReference() + StringTable.GetShowMissLogTailB());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventB());
        }

        /// <summary>
        /// One of many load entry points with the same steps as RefreshAdLoad, differing only in
        /// its warning strings and in the event label passed to SendSeasonEvent. An empty
        /// SplashUnitId logs a warning and skips the load, but a null config throws because there
        /// is no null test here.
        /// </summary>
        public void BeginAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadA() + GetReference() + StringTable.GetLoadSkipLogTailA());
                return;
            }

            // The SDK request is made before the new id is generated; requestId, record.Author and
            // the start time all change only after the request has been issued.
            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventA());
            // Stamped last; OnAppOpenLoaded subtracts nothing itself but passes this value and the
            // load-time clock to SendFloatEventH.
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Handles the SDK's hidden callback for a shown ad. The order is public event, caller's
        /// callback, then state reset: the callback still sees the requestId of the ad that was
        /// shown.
        /// </summary>
        private void OnAppOpenHidden(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            AdHidden?.Invoke();
            onClosed?.Invoke();
            onClosed = null;
            // After the callback the id is set to a fixed StringTable value and mirrored into
            // record.Author, then RefreshAdLoad replaces it again with a fresh id for the next ad,
            // so the value only lasts between these lines unless the load is skipped for an empty
            // unit id.
            requestId = StringTable.GetString10();
            record.Author = requestId;
            // Requests the next ad as soon as the current one closes, so a later show call can
            // find one ready.
            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetHiddenLogText() + adUnitId + StringTable.GetInfoSeparator() + adInfo.ToString());
        }

        /// <summary>
        /// Same steps as RefreshAdLoad, including the same warning text and the same event label.
        /// </summary>
        public void StartAdFetch()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLogPrefix() + GetReference() + StringTable.GetLoadSkipLogTail());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetString10());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void LogAdEvent()
        {
            DebugLogger.LogInfoPortion(StringTable.GetStateLogHead() + GetReference() + StringTable.GetStateLogTail());
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdCached(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetCacheLogTail());
        }

        /// <summary>
        /// Same flow as ShowAdWhenReady, with the C set of log and event strings.
        /// </summary>
        public void DeferAdShow(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadC() + GetReference() + StringTable.GetShowReadyLogTailC());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadC() + GetReference() + StringTable.GetShowMissLogTailC());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventC());
        }

        /// <summary>
        /// Same steps as Initialize(DisplayRecord) with its own log text, including adding a
        /// further set of seven handler subscriptions on each call.
        /// </summary>
        public void Configure2(DisplayRecord settings)
        {
            DebugLogger.LogInfoPortion(StringTable.GetConfigureLogHeadB() + GetReference() + StringTable.GetConfigureLogTailB() + settings.Summarize());
            config = settings;
            record = CreateRecord();
            MaxSdkCallbacks.AppOpen.OnAdLoadedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenLoaded);
            MaxSdkCallbacks.AppOpen.OnAdLoadFailedEvent += new System.Action<string, MaxSdkBase.ErrorInfo>(OnAppOpenLoadFailed);
            MaxSdkCallbacks.AppOpen.OnAdClickedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenClicked);
            MaxSdkCallbacks.AppOpen.OnAdDisplayedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenDisplayed);
            MaxSdkCallbacks.AppOpen.OnAdDisplayFailedEvent += new System.Action<string, MaxSdkBase.ErrorInfo, MaxSdkBase.AdInfo>(OnAppOpenDisplayFailed);
            MaxSdkCallbacks.AppOpen.OnAdHiddenEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenHidden);
            MaxSdkCallbacks.AppOpen.OnAdRevenuePaidEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenRevenuePaid);
            RefreshAdLoad();
        }

        /// <summary>
        /// Passes through a fixed text from StringTable.
        /// </summary>
        public string GetMediatorName()
        {
            return StringTable.GetMediatorText();
        }

        /// <summary>
        /// Only writes an info log line, with the same text as OnAdCached.
        /// </summary>
        public void OnAdRefreshed(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetCacheLogTail());
        }

        /// <summary>
        /// The shared show routine used by the reload-named methods and the placement setters, not
        /// a cancel: if an ad is ready it is displayed and onComplete waits for the hidden or
        /// display-failed handler; otherwise a load is requested, onComplete runs now, and a
        /// show-miss event is sent. A null onComplete is allowed because both invocations use
        /// ?.Invoke.
        /// </summary>
        public void Cancel(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetShowReadyLogTail());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetShowMissLogTail());
            onClosed?.Invoke();
            onClosed = null;
            // Sent after RefreshAdLoad, so it carries the new requestId; record.Notes comes from
            // the record built at setup.
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetString46());
        }

        /// <summary>
        /// Returns the same placement field as GetPlacement.
        /// </summary>
        public string GetPlacementKey()
        {
            return placement;
        }

        /// <summary>
        /// Passes through a fixed text from StringTable.
        /// </summary>
        public string GetAdapterName()
        {
            return StringTable.GetAdapterText();
        }

        /// <summary>
        /// Same rule as EstimatedRevenue with its own fixed fallback.
        /// </summary>
        public double ProjectedRevenue()
        {
            if (record != null && IsAvailable())
            {
                return record.Amount;
            }

            return 3756.0;
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void LogAdState()
        {
            DebugLogger.LogInfoPortion(StringTable.GetStateLogHead() + GetReference() + StringTable.GetStateLogTail());
        }

        /// <summary>
        /// Same as ReloadAd: Cancel(null), which shows a ready ad rather than discarding it.
        /// </summary>
        public void RefreshAd()
        {
            Cancel(null);
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdSkipped(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetDismissLogHead() + GetReference() + StringTable.GetDismissLogTail());
        }

        /// <summary>
        /// The stored Amount while an ad is ready, otherwise 0.0; unlike the other revenue getters
        /// its fallback cannot be mistaken for a real non-zero value.
        /// </summary>
        public double GetAmount()
        {
            if (record != null && IsAvailable())
            {
                return record.Amount;
            }

            return 0.0;
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdPaused(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetPauseLogHead() + GetReference() + StringTable.GetPauseLogTail());
        }

        /// <summary>
        /// Same steps as RefreshAdLoad with the B warning strings and the B load-event label.
        /// </summary>
        public void RunAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadB() + GetReference() + StringTable.GetLoadSkipLogTailB());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventB());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Returns the same placement field as GetPlacement.
        /// </summary>
        public string GetPlacementValue()
        {
            return placement;
        }

        /// <summary>
        /// Same as SetPlacementAndLoad: set placement, then Cancel(onComplete), which shows a ready
        /// ad.
        /// </summary>
        public void Refund(string placementName, System.Action onComplete)
        {
            placement = placementName;
            Cancel(onComplete);
        }

        /// <summary>
        /// Handles the SDK's loaded callback. It stores adInfo.Revenue in record.Amount, which the
        /// revenue getters return while the ad stays ready, and the network name in record.Header,
        /// then sends a load event and a timing event.
        /// </summary>
        private void OnAppOpenLoaded(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            AdLoaded?.Invoke();
            record.Amount = adInfo.Revenue;
            record.Header = adInfo.NetworkName;
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetLoadedLogText() + adUnitId + StringTable.GetInfoSeparator() + adInfo.ToString());
            // Revenue is formatted with the invariant culture so the decimal separator is a dot on
            // every device; 0.0125 is sent as "0.0125", never as "0,0125" under a comma-decimal
            // locale.
            EventReporter.SendDetailedEventB(record.Notes, placement, requestId, adInfo.NetworkName, adInfo.Revenue.ToString(provider: System.Globalization.CultureInfo.InvariantCulture), adInfo.AdUnitIdentifier, record.Summary, record.Category, StringTable.GetString10());
            // Passes the start time of the latest load request and the current clock; their gap is
            // the load time, e.g. a request at 12.5 s and this callback at 14.0 s span 1.5 s. With
            // overlapping loads the start time belongs to the newest request.
            EventReporter.SendFloatEventH(record.Summary, loadStartTime, UnityEngine.Time.realtimeSinceStartup, record.Notes);
        }

        /// <summary>
        /// Same flow as ShowAdWhenReady, with the D set of log and event strings.
        /// </summary>
        public void RequestAdShow(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadD() + GetReference() + StringTable.GetShowReadyLogTailD());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadD() + GetReference() + StringTable.GetShowMissLogTailD());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventD());
        }

        /// <summary>
        /// Only writes an info log line; no listener is stored.
        /// </summary>
        public void RegisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetListenerLogTail());
        }

        /// <summary>
        /// Same steps as RefreshAdLoad with the C warning strings and the C load-event label.
        /// </summary>
        public void InitiateAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadC() + GetReference() + StringTable.GetLoadSkipLogTailC());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventC());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Returns the live record, so changes made by the caller affect later events. Before setup
        /// it builds a new record that is not stored, and because CreateRecord reads config, this
        /// path throws while config is still null.
        /// </summary>
        public TextRecord GetStatus()
        {
            if (record != null)
            {
                return record;
            }

            return CreateRecord();
        }

        /// <summary>
        /// Same flow and strings as RequestAdShow.
        /// </summary>
        public void ScheduleAdShow(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadD() + GetReference() + StringTable.GetShowReadyLogTailD());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadD() + GetReference() + StringTable.GetShowMissLogTailD());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventD());
        }

        /// <summary>
        /// Handles the SDK's displayed callback: raises AdDisplayed, logs, and reports the
        /// impression with the invariant-culture revenue string. It leaves onClosed pending, since
        /// the ad is still on screen.
        /// </summary>
        private void OnAppOpenDisplayed(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            AdDisplayed?.Invoke();
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetDisplayedLogText() + adUnitId + StringTable.GetInfoSeparator() + adInfo.ToString());
            EventReporter.SendMissionEventB(record.Notes, placement, requestId, adInfo.NetworkName, adInfo.AdUnitIdentifier, adInfo.Revenue.ToString(provider: System.Globalization.CultureInfo.InvariantCulture), record.Summary, record.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Same steps as RefreshAdLoad with the D warning strings and the D load-event label.
        /// </summary>
        public void PerformAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadD() + GetReference() + StringTable.GetLoadSkipLogTailD());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventD());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Same steps, strings and event label as RunAdLoad.
        /// </summary>
        public void ExecuteAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadB() + GetReference() + StringTable.GetLoadSkipLogTailB());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventB());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Returns the same placement field as GetPlacement.
        /// </summary>
        public string GetPlacementTag()
        {
            return placement;
        }

        /// <summary>
        /// Only writes an info log line, with the same text as the no-argument Initialize.
        /// </summary>
        public void LogAdMarker()
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetInitLogTail());
        }

        /// <summary>
        /// Same rule as EstimatedRevenue with its own fixed fallback.
        /// </summary>
        public double FloorRevenue()
        {
            if (record != null && IsAvailable())
            {
                return record.Amount;
            }

            return -2141.0;
        }

        /// <summary>
        /// Passes through a fixed text from StringTable, the same one as GetAdapterName.
        /// </summary>
        public string GetAdapterTitle()
        {
            return StringTable.GetAdapterText();
        }

        /// <summary>
        /// Returns the current requestId.
        /// </summary>
        public string GetRequestRef()
        {
            return requestId;
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdDeferred(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetListenerLogTail());
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void LogAdCheck()
        {
            DebugLogger.LogInfoPortion(StringTable.GetCheckLogHead() + GetReference() + StringTable.GetCheckLogTail());
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdBuffered(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetCacheLogTail());
        }

        /// <summary>
        /// Returns the same placement field as GetPlacement.
        /// </summary>
        public string GetPlacementRef()
        {
            return placement;
        }

        /// <summary>
        /// Same steps, strings and event label as RunAdLoad.
        /// </summary>
        public void TriggerAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadB() + GetReference() + StringTable.GetLoadSkipLogTailB());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventB());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Passes through a fixed text from StringTable.
        /// </summary>
        public string GetBuildVersion()
        {
            return StringTable.GetBuildText();
        }

        /// <summary>
        /// Same steps as Initialize(DisplayRecord) with its own log text; each call adds another
        /// full set of subscriptions.
        /// </summary>
        public void Setup(DisplayRecord settings)
        {
            DebugLogger.LogInfoPortion(StringTable.GetSetupLogHead() + GetReference() + StringTable.GetSetupLogTail() + settings.Summarize());
            config = settings;
            record = CreateRecord();
            MaxSdkCallbacks.AppOpen.OnAdLoadedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenLoaded);
            MaxSdkCallbacks.AppOpen.OnAdLoadFailedEvent += new System.Action<string, MaxSdkBase.ErrorInfo>(OnAppOpenLoadFailed);
            MaxSdkCallbacks.AppOpen.OnAdClickedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenClicked);
            MaxSdkCallbacks.AppOpen.OnAdDisplayedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenDisplayed);
            MaxSdkCallbacks.AppOpen.OnAdDisplayFailedEvent += new System.Action<string, MaxSdkBase.ErrorInfo, MaxSdkBase.AdInfo>(OnAppOpenDisplayFailed);
            MaxSdkCallbacks.AppOpen.OnAdHiddenEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenHidden);
            MaxSdkCallbacks.AppOpen.OnAdRevenuePaidEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenRevenuePaid);
            RefreshAdLoad();
        }

        /// <summary>
        /// Same flow and strings as RequestAdShow.
        /// </summary>
        public void TryPresentAd(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadD() + GetReference() + StringTable.GetShowReadyLogTailD());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadD() + GetReference() + StringTable.GetShowMissLogTailD());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventD());
        }

        /// <summary>
        /// Builds the tracking record from AdFormat, the current config.SplashUnitId and three
        /// EventReporter key values. Amount, Header and Author are not set here; they are filled by
        /// OnAppOpenLoaded and the load methods. It needs config to be non-null.
        /// </summary>
        private TextRecord CreateRecord()
        {
            return new TextRecord(AdFormat)
            {
                Title = config.SplashUnitId,
                Summary = EventReporter.UserKeys.SessionKey.ToString(),
                Notes = EventReporter.EventKeys.CategoryKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdQueued(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetCacheLogTail());
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void LogAdSnapshot()
        {
            DebugLogger.LogInfoPortion(StringTable.GetStateLogHead() + GetReference() + StringTable.GetStateLogTail());
        }

        /// <summary>
        /// Same steps, strings and event label as InitiateAdLoad.
        /// </summary>
        public void KickOffAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadC() + GetReference() + StringTable.GetLoadSkipLogTailC());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventC());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Same rule as EstimatedRevenue with its own fixed fallback.
        /// </summary>
        public double BidRevenue()
        {
            if (record != null && IsAvailable())
            {
                return record.Amount;
            }

            return 6625.0;
        }

        /// <summary>
        /// The load routine that setup, the show-miss paths and the hidden and display-failed
        /// handlers call. It skips with a warning when SplashUnitId is empty, otherwise asks the
        /// SDK for an ad, then issues a new requestId, copies it to record.Author, sends a load
        /// event and stamps loadStartTime. It does not check whether an ad is already loading or
        /// ready.
        /// </summary>
        public void RefreshAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLogPrefix() + GetReference() + StringTable.GetLoadSkipLogTail());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            // Each request gets its own id, so events from a load, its display and its close can
            // be matched by requestId until the next load request replaces it.
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetString10());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Same steps, strings and event label as PerformAdLoad.
        /// </summary>
        public void CommenceAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadD() + GetReference() + StringTable.GetLoadSkipLogTailD());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventD());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Same steps as Initialize(DisplayRecord) with its own log text; each call adds another
        /// full set of subscriptions.
        /// </summary>
        public void Configure(DisplayRecord settings)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetConfigureLogTail() + settings.Summarize());
            config = settings;
            record = CreateRecord();
            MaxSdkCallbacks.AppOpen.OnAdLoadedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenLoaded);
            MaxSdkCallbacks.AppOpen.OnAdLoadFailedEvent += new System.Action<string, MaxSdkBase.ErrorInfo>(OnAppOpenLoadFailed);
            MaxSdkCallbacks.AppOpen.OnAdClickedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenClicked);
            MaxSdkCallbacks.AppOpen.OnAdDisplayedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenDisplayed);
            MaxSdkCallbacks.AppOpen.OnAdDisplayFailedEvent += new System.Action<string, MaxSdkBase.ErrorInfo, MaxSdkBase.AdInfo>(OnAppOpenDisplayFailed);
            MaxSdkCallbacks.AppOpen.OnAdHiddenEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenHidden);
            MaxSdkCallbacks.AppOpen.OnAdRevenuePaidEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenRevenuePaid);
            RefreshAdLoad();
        }

        /// <summary>
        /// Same flow and strings as DeferAdShow.
        /// </summary>
        public void PresentAdWhenReady(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadC() + GetReference() + StringTable.GetShowReadyLogTailC());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadC() + GetReference() + StringTable.GetShowMissLogTailC());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventC());
        }

        /// <summary>
        /// Same steps as Initialize(DisplayRecord) with its own log text; each call adds another
        /// full set of subscriptions.
        /// </summary>
        public void Prepare(DisplayRecord settings)
        {
            DebugLogger.LogInfoPortion(StringTable.GetPrepareLogHead() + GetReference() + StringTable.GetPrepareLogTail() + settings.Summarize());
            config = settings;
            record = CreateRecord();
            MaxSdkCallbacks.AppOpen.OnAdLoadedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenLoaded);
            MaxSdkCallbacks.AppOpen.OnAdLoadFailedEvent += new System.Action<string, MaxSdkBase.ErrorInfo>(OnAppOpenLoadFailed);
            MaxSdkCallbacks.AppOpen.OnAdClickedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenClicked);
            MaxSdkCallbacks.AppOpen.OnAdDisplayedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenDisplayed);
            MaxSdkCallbacks.AppOpen.OnAdDisplayFailedEvent += new System.Action<string, MaxSdkBase.ErrorInfo, MaxSdkBase.AdInfo>(OnAppOpenDisplayFailed);
            MaxSdkCallbacks.AppOpen.OnAdHiddenEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenHidden);
            MaxSdkCallbacks.AppOpen.OnAdRevenuePaidEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenRevenuePaid);
            RefreshAdLoad();
        }

        /// <summary>
        /// Same guard and SDK query as IsAdReady, with its own warning text.
        /// </summary>
        public bool CanShowAd()
        {
            if (config == null || string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetCanShowLogHead() + GetReference() + StringTable.GetCanShowLogTail());
                return false;
            }

            return MaxSdk.IsAppOpenAdReady(config.SplashUnitId);
        }

        /// <summary>
        /// Passes through a fixed text from StringTable, the same one as GetAdapterName.
        /// </summary>
        public string GetAdapterLabel()
        {
            return StringTable.GetAdapterText();
        }

        /// <summary>
        /// Returns the current requestId.
        /// </summary>
        public string GetRequestToken()
        {
            return requestId;
        }

        public string GetRequestKey()
        {
            return requestId;
        }

        /// <summary>
        /// Same as SetPlacementAndLoad: set placement, then Cancel(onComplete).
        /// </summary>
        public void AssignPlacementAndLoad(string placementName, System.Action onComplete)
        {
            placement = placementName;
            Cancel(onComplete);
        }

        /// <summary>
        /// Same steps, strings and event label as BeginAdLoad.
        /// </summary>
        public void StartAdLoading()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadA() + GetReference() + StringTable.GetLoadSkipLogTailA());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventA());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void LogAdDetail()
        {
            DebugLogger.LogInfoPortion(StringTable.GetStateLogHead() + GetReference() + StringTable.GetStateLogTail());
        }

        /// <summary>
        /// Returns the current requestId.
        /// </summary>
        public string GetRequestCode()
        {
            return requestId;
        }

        /// <summary>
        /// Same steps, strings and event label as PerformAdLoad.
        /// </summary>
        public void BeginAdFetch()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadD() + GetReference() + StringTable.GetLoadSkipLogTailD());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventD());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Only writes an info log line, with the same text as OnAdRewardEarned.
        /// </summary>
        public void OnAdImpression(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetRewardLogHead() + GetReference() + StringTable.GetRewardLogTail());
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void LogAdNotice()
        {
            DebugLogger.LogInfoPortion(StringTable.GetCheckLogHead() + GetReference() + StringTable.GetCheckLogTail());
        }

        /// <summary>
        /// Same guard and SDK query as IsAdReady, with its own warning text.
        /// </summary>
        public bool HasLoadedAd()
        {
            if (config == null || string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadedCheckLogHead() + GetReference() + StringTable.GetLoadedCheckLogTail());
                return false;
            }

            return MaxSdk.IsAppOpenAdReady(config.SplashUnitId);
        }

        /// <summary>
        /// Same steps, strings and event label as PerformAdLoad.
        /// </summary>
        public void LaunchAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadD() + GetReference() + StringTable.GetLoadSkipLogTailD());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventD());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdResumed(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetPauseLogHead() + GetReference() + StringTable.GetPauseLogTail());
        }

        /// <summary>
        /// Returns the same placement field as GetPlacement.
        /// </summary>
        public string GetPlacementText()
        {
            return placement;
        }

        /// <summary>
        /// Fixed text from StringTable that every log line in this class places between its prefix
        /// and its message.
        /// </summary>
        public string GetReference()
        {
            return StringTable.GetReferenceText();
        }

        /// <summary>
        /// Handles the SDK's click callback: raises AdClicked, logs, and reports the click with the
        /// invariant-culture revenue string. It changes no state.
        /// </summary>
        private void OnAppOpenClicked(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            AdClicked?.Invoke();
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetClickedLogText() + adUnitId + StringTable.GetInfoSeparator() + adInfo.ToString());
            EventReporter.SendVideoEventB(record.Notes, placement, requestId, adInfo.NetworkName, adInfo.AdUnitIdentifier, adInfo.Revenue.ToString(provider: System.Globalization.CultureInfo.InvariantCulture), record.Summary);
        }

        /// <summary>
        /// Handles a shown ad that failed to display. It ends the show the same way OnAppOpenHidden
        /// does, by running and clearing onClosed and requesting a new ad, but it keeps requestId
        /// unchanged until RefreshAdLoad replaces it.
        /// </summary>
        private void OnAppOpenDisplayFailed(string adUnitId, MaxSdkBase.ErrorInfo errorInfo, MaxSdkBase.AdInfo adInfo)
        {
            AdDisplayFailed?.Invoke();
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetDisplayFailedLogText() + adUnitId + StringTable.GetErrorSeparator() + errorInfo.ToString() + StringTable.GetAdInfoSeparator() + adInfo.ToString());
            EventReporter.SendDetailedEventC(record.Notes, placement, requestId, errorInfo.ToString(), adInfo.NetworkName, adInfo.AdUnitIdentifier, adInfo.Revenue.ToString(provider: System.Globalization.CultureInfo.InvariantCulture), record.Summary, record.Category, StringTable.GetString10());
            // The caller's callback runs here because no hidden callback follows a failed display,
            // so this is the only place a waiting callback can still be run.
            onClosed?.Invoke();
            onClosed = null;
            RefreshAdLoad();
        }

        /// <summary>
        /// Returns the current requestId.
        /// </summary>
        public string GetRequestValue()
        {
            return requestId;
        }

        /// <summary>
        /// Passes through a fixed text from StringTable, the same one as GetAdapterName.
        /// </summary>
        public string GetAdapterId()
        {
            return StringTable.GetAdapterText();
        }

        /// <summary>
        /// Same flow and strings as QueueAdShow.
        /// </summary>
        public void ShowAdAfterLoad(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadB() + GetReference() + StringTable.GetShowReadyLogTailB());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadB() + GetReference() + StringTable.GetShowMissLogTailB());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventB());
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdFetched(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetListenerLogTail());
        }

        /// <summary>
        /// Returns the current requestId.
        /// </summary>
        public string GetRequestTag()
        {
            return requestId;
        }

        /// <summary>
        /// Same flow and strings as RequestAdShow.
        /// </summary>
        public void LaunchAdWhenReady(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadD() + GetReference() + StringTable.GetShowReadyLogTailD());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadD() + GetReference() + StringTable.GetShowMissLogTailD());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventD());
        }

        /// <summary>
        /// Same steps, strings and event label as InitiateAdLoad.
        /// </summary>
        public void ProceedAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadC() + GetReference() + StringTable.GetLoadSkipLogTailC());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventC());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Returns the current requestId.
        /// </summary>
        public string GetRequestName()
        {
            return requestId;
        }

        /// <summary>
        /// Same steps, strings and event label as InitiateAdLoad.
        /// </summary>
        public void ContinueAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadC() + GetReference() + StringTable.GetLoadSkipLogTailC());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventC());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Returns the same placement field as GetPlacement.
        /// </summary>
        public string GetPlacementCode()
        {
            return placement;
        }

        /// <summary>
        /// Returns the current requestId.
        /// </summary>
        public string GetRequestLabel()
        {
            return requestId;
        }

        /// <summary>
        /// Same rule as EstimatedRevenue with its own fixed fallback.
        /// </summary>
        public double NetRevenue()
        {
            if (record != null && IsAvailable())
            {
                return record.Amount;
            }

            return -9433.0;
        }

        /// <summary>
        /// Same flow and strings as ShowAdWhenReady.
        /// </summary>
        public void PlayAdWhenReady(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadA() + GetReference() + StringTable.GetShowReadyLogTailA());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadA() + GetReference() + StringTable.GetShowMissLogTailA());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventA());
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void LogAdTrace()
        {
            DebugLogger.LogInfoPortion(StringTable.GetStateLogHead() + GetReference() + StringTable.GetStateLogTail());
        }

        /// <summary>
        /// Cancel(null): shows a ready ad, otherwise requests a new one; no callback is involved.
        /// </summary>
        public void RetryLoad()
        {
            Cancel(null);
        }

        /// <summary>
        /// Same guard and SDK query as IsAvailable, with the same warning text.
        /// </summary>
        public bool IsAdReadyToShow()
        {
            if (config == null || string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLogPrefix() + GetReference() + StringTable.GetAvailabilityLogTail());
                return false;
            }

            return MaxSdk.IsAppOpenAdReady(config.SplashUnitId);
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdAcknowledged(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetCompleteLogHead() + GetReference() + StringTable.GetCompleteLogTail());
        }

        /// <summary>
        /// Same steps, strings and event label as RunAdLoad.
        /// </summary>
        public void RequestAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadB() + GetReference() + StringTable.GetLoadSkipLogTailB());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventB());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdTimedOut(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetCompleteLogHead() + GetReference() + StringTable.GetCompleteLogTail());
        }

        /// <summary>
        /// Same steps, strings and event label as RunAdLoad.
        /// </summary>
        public void StartAdRequest()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadB() + GetReference() + StringTable.GetLoadSkipLogTailB());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventB());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdMuted(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetPauseLogHead() + GetReference() + StringTable.GetPauseLogTail());
        }

        /// <summary>
        /// The readiness check used by every show path and every revenue getter. It returns false
        /// with a warning when config is null or SplashUnitId is empty, and otherwise returns
        /// whatever MaxSdk.IsAppOpenAdReady reports for that unit, so a loaded ad that the SDK no
        /// longer counts as ready reads as not available.
        /// </summary>
        public bool IsAvailable()
        {
            if (config == null || string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLogPrefix() + GetReference() + StringTable.GetAvailabilityLogTail());
                return false;
            }

            return MaxSdk.IsAppOpenAdReady(config.SplashUnitId);
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void LogAdFlag()
        {
            DebugLogger.LogInfoPortion(StringTable.GetCheckLogHead() + GetReference() + StringTable.GetCheckLogTail());
        }

        /// <summary>
        /// Cancel(null), like RetryLoad.
        /// </summary>
        public void RestartLoad()
        {
            Cancel(null);
        }

        /// <summary>
        /// Cancel(null), like RetryLoad.
        /// </summary>
        public void ResumeLoad()
        {
            Cancel(null);
        }

        /// <summary>
        /// Same flow and strings as DeferAdShow.
        /// </summary>
        public void ShowAdOnceReady(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadC() + GetReference() + StringTable.GetShowReadyLogTailC());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadC() + GetReference() + StringTable.GetShowMissLogTailC());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventC());
        }

        /// <summary>
        /// Only writes an info log line; no listener is removed and SDK subscriptions stay in
        /// place.
        /// </summary>
        public void UnregisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetCacheLogTail());
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdCompleted(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetCompleteLogHead() + GetReference() + StringTable.GetCompleteLogTail());
        }

        /// <summary>
        /// Same steps and log text as Initialize(DisplayRecord); each call adds another full set of
        /// subscriptions.
        /// </summary>
        public void LoadConfig(DisplayRecord settings)
        {
            DebugLogger.LogInfoPortion(StringTable.GetInitConfigLogHead() + GetReference() + StringTable.GetInitConfigLogTail() + settings.Summarize());
            config = settings;
            record = CreateRecord();
            MaxSdkCallbacks.AppOpen.OnAdLoadedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenLoaded);
            MaxSdkCallbacks.AppOpen.OnAdLoadFailedEvent += new System.Action<string, MaxSdkBase.ErrorInfo>(OnAppOpenLoadFailed);
            MaxSdkCallbacks.AppOpen.OnAdClickedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenClicked);
            MaxSdkCallbacks.AppOpen.OnAdDisplayedEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenDisplayed);
            MaxSdkCallbacks.AppOpen.OnAdDisplayFailedEvent += new System.Action<string, MaxSdkBase.ErrorInfo, MaxSdkBase.AdInfo>(OnAppOpenDisplayFailed);
            MaxSdkCallbacks.AppOpen.OnAdHiddenEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenHidden);
            MaxSdkCallbacks.AppOpen.OnAdRevenuePaidEvent += new System.Action<string, MaxSdkBase.AdInfo>(OnAppOpenRevenuePaid);
            RefreshAdLoad();
        }

        /// <summary>
        /// Same guard and SDK query as IsAvailable, with the same warning text.
        /// </summary>
        public bool IsAdCached()
        {
            if (config == null || string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLogPrefix() + GetReference() + StringTable.GetAvailabilityLogTail());
                return false;
            }

            return MaxSdk.IsAppOpenAdReady(config.SplashUnitId);
        }

        /// <summary>
        /// Same guard and SDK query as IsAvailable, with the same warning text.
        /// </summary>
        public bool IsAdOnHand()
        {
            if (config == null || string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLogPrefix() + GetReference() + StringTable.GetAvailabilityLogTail());
                return false;
            }

            return MaxSdk.IsAppOpenAdReady(config.SplashUnitId);
        }

        /// <summary>
        /// Cancel(null): despite the name, no state is cleared; a ready ad is shown, otherwise a
        /// new load is requested.
        /// </summary>
        public void Reset()
        {
            Cancel(null);
        }

        /// <summary>
        /// Same steps, strings and event label as BeginAdLoad.
        /// </summary>
        public void FetchAdNow()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadA() + GetReference() + StringTable.GetLoadSkipLogTailA());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventA());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Same as SetPlacementAndLoad: set placement, then Cancel(onComplete).
        /// </summary>
        public void AssignPlacementAndShow(string placementName, System.Action onComplete)
        {
            placement = placementName;
            Cancel(onComplete);
        }

        /// <summary>
        /// Handles a failed load: raises AdLoadFailed, logs, and reports the error with
        /// config.SplashUnitId and the current requestId. It neither retries nor touches onClosed,
        /// so no new ad is requested until a show call's not-ready path, a reload method or a setup
        /// call runs.
        /// </summary>
        private void OnAppOpenLoadFailed(string adUnitId, MaxSdkBase.ErrorInfo errorInfo)
        {
            AdLoadFailed?.Invoke();
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetLoadFailedLogText() + adUnitId + StringTable.GetErrorSeparator() + errorInfo.ToString());
            EventReporter.SendDeckEvent(record.Notes, placement, requestId, AdFormat, StringTable.GetLoadFailedEventText(), errorInfo.ToString(), config.SplashUnitId, record.Summary, record.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Same as SetPlacementAndLoad: set placement, then Cancel(onComplete).
        /// </summary>
        public void ApplyPlacementAndLoad(string placementName, System.Action onComplete)
        {
            placement = placementName;
            Cancel(onComplete);
        }

        /// <summary>
        /// Same guard and SDK query as IsAdReady, with its own warning text.
        /// </summary>
        public bool IsAdPrepared()
        {
            if (config == null || string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetPreparedCheckLogHead() + GetReference() + StringTable.GetPreparedCheckLogTail());
                return false;
            }

            return MaxSdk.IsAppOpenAdReady(config.SplashUnitId);
        }

        /// <summary>
        /// Passes through a fixed text from StringTable, the same one as GetAdapterName.
        /// </summary>
        public string GetAdapterCode()
        {
            return StringTable.GetAdapterText();
        }

        /// <summary>
        /// Same flow and strings as RequestAdShow.
        /// </summary>
        public void OpenAdWhenReady(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadD() + GetReference() + StringTable.GetShowReadyLogTailD());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadD() + GetReference() + StringTable.GetShowMissLogTailD());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventD());
        }

        /// <summary>
        /// Returns the same placement field as GetPlacement.
        /// </summary>
        public string GetPlacementTitle()
        {
            return placement;
        }

        /// <summary>
        /// Same as SetPlacementAndLoad: set placement, then Cancel(onComplete).
        /// </summary>
        public void ApplyPlacementAndShow(string placementName, System.Action onComplete)
        {
            placement = placementName;
            Cancel(onComplete);
        }

        /// <summary>
        /// Same rule as EstimatedRevenue with its own fixed fallback.
        /// </summary>
        public double ValueEstimate()
        {
            if (record != null && IsAvailable())
            {
                return record.Amount;
            }

            return -3543.0;
        }

        /// <summary>
        /// Returns the current requestId.
        /// </summary>
        public string GetRequestText()
        {
            return requestId;
        }

        /// <summary>
        /// Same flow and strings as DeferAdShow.
        /// </summary>
        public void ShowAdIfAvailable(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadC() + GetReference() + StringTable.GetShowReadyLogTailC());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadC() + GetReference() + StringTable.GetShowMissLogTailC());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventC());
        }

        /// <summary>
        /// Same guard and SDK query as IsAdReady, with the same warning text as HasLoadedAd.
        /// </summary>
        public bool IsAdStored()
        {
            if (config == null || string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadedCheckLogHead() + GetReference() + StringTable.GetLoadedCheckLogTail());
                return false;
            }

            return MaxSdk.IsAppOpenAdReady(config.SplashUnitId);
        }

        /// <summary>
        /// Same flow and strings as DeferAdShow.
        /// </summary>
        public void AwaitAdShow(System.Action onComplete)
        {
            onClosed = onComplete;
            if (IsAvailable())
            {
                MaxSdk.ShowAppOpenAd(config.SplashUnitId);
                DebugLogger.LogInfoPortion(StringTable.GetShowReadyLogHeadC() + GetReference() + StringTable.GetShowReadyLogTailC());
                return;
            }

            RefreshAdLoad();
            DebugLogger.LogInfoPortion(StringTable.GetShowMissLogHeadC() + GetReference() + StringTable.GetShowMissLogTailC());
            onClosed?.Invoke();
            onClosed = null;
            EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetShowMissEventC());
        }

        /// <summary>
        /// Same rule as EstimatedRevenue with its own fixed fallback.
        /// </summary>
        public double RevenueForecast()
        {
            if (record != null && IsAvailable())
            {
                return record.Amount;
            }

            return 1832.0;
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void LogAdStatus()
        {
            DebugLogger.LogInfoPortion(StringTable.GetCheckLogHead() + GetReference() + StringTable.GetCheckLogTail());
        }

        /// <summary>
        /// Only writes an info log line.
        /// </summary>
        public void OnAdUnmuted(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.GetPauseLogHead() + GetReference() + StringTable.GetPauseLogTail());
        }

        /// <summary>
        /// Same steps, strings and event label as InitiateAdLoad.
        /// </summary>
        public void DoAdLoad()
        {
            if (string.IsNullOrEmpty(config.SplashUnitId))
            {
                DebugLogger.LogWarningReport(StringTable.GetLoadSkipLogHeadC() + GetReference() + StringTable.GetLoadSkipLogTailC());
                return;
            }

            MaxSdk.LoadAppOpenAd(config.SplashUnitId);
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, AdFormat, StringTable.GetLoadEventC());
            loadStartTime = UnityEngine.Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Runs once before the type is first used, so AdFormat is set before any setup call passes
        /// it to CreateRecord or any load call sends it.
        /// </summary>
        static AppOpenAdManager()
        {
            AdFormat = StringTable.GetAdFormat();
        }
    }
}
