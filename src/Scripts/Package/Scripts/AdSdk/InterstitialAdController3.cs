/*
 * Wraps the MaxSdk interstitial API for a single ad unit and reports each step of the ad's life to
 * EventReporter and AnalyticsReporter. Configure stores the unit record, builds the shared adInfo
 * record, subscribes the private handlers to the static MaxSdkCallbacks.Interstitial events and
 * starts the first load. Each load that reaches the SDK gets a new requestId, which is copied into
 * adInfo and passed to the later event reports, so they can be tied to that load. Showing goes
 * through Close, which keeps a one-shot callback that the hidden or display-failed handler runs
 * and clears. Failed loads are retried with exponential backoff through a coroutine, and Configure
 * must run before loading or showing because those read adUnit and adInfo.
 */
using System;
using System.Collections;
using System.Globalization;
using Strings;
using UnityEngine;

namespace AdSdk
{
    public class InterstitialAdController3 : IPaymentSession, IPaymentGateway
    {
        /// <summary>
        /// Each public action is raised first in its matching SDK handler, before logging and event
        /// reporting.
        /// </summary>
        public Action AdLoaded;

        public Action LoadFailed;

        public Action AdDisplayed;

        public Action DisplayFailed;

        public Action AdHidden;

        public Action AdClicked;

        /// <summary>
        /// Set by Configure and null until then; IsAvailable checks for that case.
        /// </summary>
        private DisplayRecord adUnit;
        
        /// <summary>
        /// Stored by Close and, when an ad is shown, run and cleared by OnAdHidden or
        /// OnAdDisplayFailed.
        /// </summary>
        private Action closeCallback;

        /// <summary>
        /// Counts consecutive load failures. OnAdLoaded resets it to zero, and OnAdLoadFailed uses
        /// it as the backoff exponent.
        /// </summary>
        private int retryAttempt;

        /// <summary>
        /// Shared record whose fields feed every event report. Author mirrors requestId, and Amount
        /// and Header hold the last loaded ad's revenue and network.
        /// </summary>
        private TextRecord adInfo;

        private string placement;

        private string requestId;

        /// <summary>
        /// Real time of the last load request. OnAdLoaded pairs it with the completion time to
        /// report how long the load took.
        /// </summary>
        private float loadStartTime;

        private static readonly string AdFormat = StringTable.GetAdFormat();

        // --- Methods ---

        public string GetReference()
        {
            return StringTable.GetAdTypeTag();
        }

        public string GetRequestId()
        {
            return requestId;
        }

        /// <summary>
        /// Asks the SDK for a new ad unless the unit id is empty. adUnit is read without a null
        /// check, so Configure must have run first.
        /// </summary>
        public void LoadAdCore()
        {
            if (string.IsNullOrEmpty(adUnit.InterstitialUnitId))
            {
                DebugLogger.LogErrorText(StringTable.GetLogPrefix() + GetReference() + StringTable.GetLoadSkippedText());
                return;
            }
            
            MaxSdk.LoadInterstitial(adUnit.InterstitialUnitId);
            // The id is made before the load-request event is sent, so that event and the
            // callbacks for this load carry the same id.
            requestId = SessionUtility.GenerateGuidA();
            adInfo.Author = requestId;
            EventReporter.SendSeasonEvent(adInfo.Notes, placement, requestId, adInfo.Summary, adInfo.Title, adInfo.Category, AdFormat, StringTable.GetString10());
            loadStartTime = Time.realtimeSinceStartup;
        }

        public void RegisterListener(Measurement listener)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetRegisterText());
        }

        /// <summary>
        /// Runs the public event, then the caller's callback. The callback is cleared so that it
        /// runs once. Then the next ad is preloaded, and that load replaces the reset requestId
        /// with a new one.
        /// </summary>
        private void OnAdHidden(string adUnitId, MaxSdkBase.AdInfo info)
        {
            AdHidden?.Invoke();
            closeCallback?.Invoke();
            closeCallback = null;
            requestId = StringTable.GetString10();
            adInfo.Author = requestId;
            LoadAdCore();
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetHiddenText() + adUnitId + StringTable.GetAdInfoSeparator() + info);
        }

        public string GetPlacement()
        {
            return placement;
        }

        /// <summary>
        /// Coroutine started by OnAdLoadFailed; it waits the backoff delay, then requests another
        /// load.
        /// </summary>
        private IEnumerator RetryLoadAfterDelay(float delay)
        {
            yield return new WaitForSeconds(delay);
            LoadAdCore();
        }

        /// <summary>
        /// Returns false and logs an error when the class is not configured or has no unit id;
        /// otherwise the SDK decides whether an ad is ready.
        /// </summary>
        public bool IsAvailable()
        {
            if (adUnit == null || string.IsNullOrEmpty(adUnit.InterstitialUnitId))
            {
                DebugLogger.LogErrorText(GetReference() + StringTable.GetAdUnitMissingText());
                return false;
            }
            
            return MaxSdk.IsInterstitialReady(adUnit.InterstitialUnitId);
        }

        /// <summary>
        /// Records the placement used by later event reports, then shows the ad.
        /// </summary>
        public void ExecuteCommand(string placementName, Action onClosed)
        {
            placement = placementName;
            Close(onClosed);
        }

        public void Initialize()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetInitializedText());
        }

        private void OnAdRevenuePaid(string adUnitId, MaxSdkBase.AdInfo info)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetRevenuePaidText() + adUnitId + StringTable.GetAdInfoSeparator() + info);
            AnalyticsReporter.TrackRevenue(adInfo.Notes, placement, requestId, info.NetworkName, info.AdUnitIdentifier, info.Revenue, adInfo.Summary, adInfo.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Returns the shared record. Before Configure it builds a new record, which is not stored.
        /// </summary>
        public TextRecord GetStatus()
        {
            if (adInfo != null)
            {
                return adInfo;
            }
            return CreateAdInfo();
        }

        /// <summary>
        /// A successful load resets the backoff and stores this ad's revenue and network for
        /// GetAmount and the reports.
        /// </summary>
        private void OnAdLoaded(string adUnitId, MaxSdkBase.AdInfo info)
        {
            AdLoaded?.Invoke();
            retryAttempt = 0;
            adInfo.Amount = info.Revenue;
            adInfo.Header = info.NetworkName;
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetLoadedText() + adUnitId + StringTable.GetAdInfoSeparator() + info);
            EventReporter.SendDetailedEventB(adInfo.Notes, placement, requestId, info.NetworkName, info.Revenue.ToString(CultureInfo.InvariantCulture), info.AdUnitIdentifier, adInfo.Summary, adInfo.Category, StringTable.GetString10());
            EventReporter.SendFloatEventH(adInfo.Summary, loadStartTime, Time.realtimeSinceStartup, adInfo.Notes);
        }

        /// <summary>
        /// Fills the record from the unit id and EventReporter's session, label and region keys.
        /// </summary>
        private TextRecord CreateAdInfo()
        {
            return new TextRecord(AdFormat)
            {
                Title = adUnit.InterstitialUnitId,
                Summary = EventReporter.UserKeys.SessionKey.ToString(),
                Notes = EventReporter.EventKeys.LabelKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
        }

        /// <summary>
        /// The delay is 2 to the power of min(6, retryAttempt) seconds. The first failure waits 2 s
        /// and the third waits 8 s; the sixth and later failures are capped at 64 s.
        /// </summary>
        private void OnAdLoadFailed(string adUnitId, MaxSdkBase.ErrorInfo errorInfo)
        {
            LoadFailed?.Invoke();
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetLoadFailedText() + adUnitId + StringTable.GetErrorSeparator() + errorInfo);
            retryAttempt++;
            double retryDelay = Math.Pow(2, Math.Min(6, retryAttempt));
            IEnumeratorTool.RegisterCoroutine6(RetryLoadAfterDelay((float)retryDelay));
            EventReporter.SendDeckEvent(adInfo.Notes, placement, requestId, AdFormat, StringTable.GetLoadFailedStage(), errorInfo.ToString(), adUnit.InterstitialUnitId, adInfo.Summary, adInfo.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Must be called before any load or show call, since it sets adUnit and adInfo and starts
        /// the first load.
        /// </summary>
        public void Configure(DisplayRecord record)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetConfigureText() + record.Summarize());
            
            // Get unit id datas from parameter.
            adUnit = record;
            
            adInfo = CreateAdInfo();
            
            // The handlers attach to static SDK events, so they receive callbacks for the
            // interstitial SDK events.
            MaxSdkCallbacks.Interstitial.OnAdLoadedEvent += OnAdLoaded;
            MaxSdkCallbacks.Interstitial.OnAdLoadFailedEvent += OnAdLoadFailed;
            MaxSdkCallbacks.Interstitial.OnAdDisplayedEvent += OnAdDisplayed;
            MaxSdkCallbacks.Interstitial.OnAdDisplayFailedEvent += OnAdDisplayFailed;
            MaxSdkCallbacks.Interstitial.OnAdHiddenEvent += OnAdHidden;
            MaxSdkCallbacks.Interstitial.OnAdClickedEvent += OnAdClicked;
            MaxSdkCallbacks.Interstitial.OnAdRevenuePaidEvent += OnAdRevenuePaid;
            LoadAdCore();
        }

        /// <summary>
        /// Treated like a hide: the caller's callback runs and is cleared so the game can continue,
        /// and a new ad is requested.
        /// </summary>
        private void OnAdDisplayFailed(string adUnitId, MaxSdkBase.ErrorInfo errorInfo, MaxSdkBase.AdInfo info)
        {
            DisplayFailed?.Invoke();
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetDisplayFailedText() + adUnitId + StringTable.GetErrorSeparator() + errorInfo + StringTable.GetAdInfoSeparator() + info);
            EventReporter.SendDetailedEventC(adInfo.Notes, placement, requestId, errorInfo.ToString(), info.NetworkName, info.AdUnitIdentifier, info.Revenue.ToString(CultureInfo.InvariantCulture), adInfo.Summary, adInfo.Category, StringTable.GetString10());
            closeCallback?.Invoke();
            closeCallback = null;
            LoadAdCore();
        }

        public void UnregisterListener(Measurement listener)
        {
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetListenerText());
        }

        private void OnAdDisplayed(string adUnitId, MaxSdkBase.AdInfo info)
        {
            AdDisplayed?.Invoke();
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetDisplayedText() + adUnitId + StringTable.GetAdInfoSeparator() + info);
            EventReporter.SendMissionEventB(adInfo.Notes, placement, requestId, info.NetworkName, info.AdUnitIdentifier, info.Revenue.ToString(CultureInfo.InvariantCulture), adInfo.Summary, adInfo.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Returns the revenue of the last loaded ad only while an ad is ready; otherwise it
        /// returns 0.
        /// </summary>
        public double GetAmount()
        {
            if (adInfo != null && IsAvailable())
            {
                return adInfo.Amount;
            }
            return 0;
        }

        /// <summary>
        /// If an ad is ready it is shown, and onClosed runs later from the hidden or display-failed
        /// handler. Otherwise onClosed runs at once, a new load is requested and a not-ready event
        /// is reported.
        /// </summary>
        public void Close(Action onClosed)
        {
            closeCallback = onClosed;
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetShowingText());
                MaxSdk.ShowInterstitial(adUnit.InterstitialUnitId);
                return;
            }
            
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetNotReadyText());
            LoadAdCore();
            closeCallback?.Invoke();
            EventReporter.SendSettingsEvent(adInfo.Notes, placement, requestId, StringTable.GetString46());
        }

        private void OnAdClicked(string adUnitId, MaxSdkBase.AdInfo info)
        {
            AdClicked?.Invoke();
            DebugLogger.LogInfoPortion(StringTable.GetLogPrefix() + GetReference() + StringTable.GetClickedText() + adUnitId + StringTable.GetAdInfoSeparator() + info);
            EventReporter.SendVideoEventB(adInfo.Notes, placement, requestId, info.NetworkName, info.AdUnitIdentifier, info.Revenue.ToString(CultureInfo.InvariantCulture), adInfo.Summary);
        }

        /// <summary>
        /// Shows an ad without a close callback.
        /// </summary>
        public void Open()
        {
            Close(null);
        }
    }
}
