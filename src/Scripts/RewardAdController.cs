/*
 * Wraps a rewarded-ad object behind the two payment interfaces so that showing an ad acts like a
 * payment request. Configure must supply the DisplayRecord before Initialize, which builds the
 * tracking record, creates the ad with the rewarded unit id, subscribes its callbacks and starts
 * the first load, optionally after a delay. ProcessPayment and RequestAuthorization show the ad
 * when it is ready; otherwise they start a load and report false at once. The SDK callbacks update
 * the shared adRecord (price, session id), raise the public Action events, settle the pending show
 * callback and send an analytics event for each stage. Closing the ad clears the callbacks and
 * starts the next load, so an ad is kept ready between shows.
 */
using System;
using System.Globalization;
using OPS.Obfuscator.Attribute;
using AdSdk;
using Strings;

namespace AdSdk
{
    [NotObfuscatedCauseAttribute("Class: Because the type might be a type called through reflection.")]
    [NotObfuscatedCauseAttribute("Namespace: Because the type might be a type called through reflection.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class RewardAdController : IPaymentProcessor, IPaymentGateway {
        /// <summary>
        /// Raised from OnAdLoaded once adRecord.Amount holds the new price.
        /// </summary>
        public Action PriceUpdated;

        /// <summary>
        /// Set by ProcessPayment and invoked and cleared in OnAdClosed, so it runs at most once per
        /// ProcessPayment call.
        /// </summary>
        private Action closeCallback;

        /// <summary>
        /// Raised only from OnAdLoadFailed.
        /// </summary>
        public Action ImpressionRecorded;

        /// <summary>
        /// Raised from OnVideoStarted, which runs before OnRewarded.
        /// </summary>
        public Action RewardEarned;

        public Action LoadFailed;

        public Action ResetRequested;

        public Action AdClicked;

        public Action RewardCompleted;

        private float loadDelay;

        private AD.VosacoSDK.VosacoRewardAd rewardAd;

        private DisplayRecord adConfig;

        /// <summary>
        /// Pending result of the current show request. Every path that invokes it then sets it to
        /// null, so it fires at most once per request.
        /// </summary>
        private Action<bool> showCallback;

        private int loadAttempts;

        private TextRecord adRecord;

        private string placement;

        /// <summary>
        /// A new GUID per load from LoadAd, replaced in OnAdClosed. Each analytics event carries it
        /// so events from one load can be grouped.
        /// </summary>
        private string sessionId;

        private bool initialized;
        /// <summary>
        /// Keeps LoadAd from issuing overlapping requests. Only OnAdLoaded and OnAdLoadFailed clear
        /// it.
        /// </summary>
        private bool isLoading = false;

        private static string networkName = StringTable.GetNetworkName();

        public float LoadDelay
        {
            get { return loadDelay; }

            set { loadDelay = value; }
        }

        /// <summary>
        /// Reads adConfig, so Configure has to run first. The initialized flag makes repeated calls
        /// return without re-subscribing the listeners.
        /// </summary>
        public void Initialize()
        {
            if(initialized)
                return;
            initialized = true;
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetInitializeMessage());

            adRecord = CreateRecord();
            rewardAd = new AD.VosacoSDK.VosacoRewardAd(adConfig.RewardedUnitId);
            rewardAd.AddLoadedListener(OnAdLoaded);
            rewardAd.AddLoadFailedListener(OnAdLoadFailed);
            rewardAd.AddClickedListener(OnAdClicked);
            rewardAd.AddRewardListener(OnRewarded);
            rewardAd.AddCloseListener(OnAdClosed);
            rewardAd.AddVideoStartListener(OnVideoStarted);
            rewardAd.AddVideoEndListener(OnVideoEnded);
            rewardAd.AddVideoErrorListener(OnVideoError);
            
            DebugLogger.LogInfoPortion(StringTable.GetNetworkLabel() + networkName + StringTable.GetHeaderLabel() + adRecord.Header);
            
            // A positive LoadDelay defers the first load through IEnumeratorTool. Zero or a
            // negative value loads at once.
            if (LoadDelay > 0.0) 
            {
                IEnumeratorTool.InvokeAfterDelay2(LoadDelay, LoadAd);
            }
            else 
            {
                LoadAd();
            }
        }

        /// <summary>
        /// Checking availability also starts a load when the ad exists but is not ready; LoadAd
        /// ignores this while a load is running. Before Initialize, rewardAd is null, so the method
        /// returns false without loading.
        /// </summary>
        public bool IsAvailable()
        {
            bool isReady = (rewardAd != null && rewardAd.IsAdReady());
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetReadyFormat(), GetReference(), isReady));
            if (rewardAd != null && !rewardAd.IsAdReady())
            {
                LoadAd();
            }
            return isReady;
        }

        public void Connect()
        {
            RequestAuthorization(null);
        }

        /// <summary>
        /// The callback is stored before the readiness check so that OnRewarded, OnAdClosed or
        /// OnVideoError can settle it once the ad is shown.
        /// </summary>
        public void RequestAuthorization(Action<bool> callback)
        {
            showCallback = callback;
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.GetShowingMessage());
                rewardAd.ShowAd();
                return;
            }

            // Not ready: a load is started and the caller gets false synchronously instead of
            // waiting for that load.
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetNotReadyMessage());
            LoadAd();
            showCallback?.Invoke(false);
            showCallback = null;
            EventReporter.SendSettingsEvent(adRecord.Notes, placement, sessionId, StringTable.GetString46());
        }

        /// <summary>
        /// The placement recorded here is sent with every later analytics event until another call
        /// replaces it.
        /// </summary>
        public void ProcessPayment(string placementName, Action<bool> callback, Action onClosed)
        {
            placement = placementName;
            closeCallback = onClosed;
            RequestAuthorization(callback);
        }

        public void RegisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetRegisterMessage());
        }

        public void UnregisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetUnregisterMessage());
        }

        public void Configure(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetConfigMessage() + config.Summarize());
            adConfig = config;
        }

        public string GetSdkName()
        {
            return StringTable.GetSdkLabel();
        }

        public string GetReference()
        {
            return StringTable.GetReferenceName();
        }

        /// <summary>
        /// Before Initialize, this builds a fresh record each call without storing it. That
        /// requires adConfig, because CreateRecord reads the rewarded unit id.
        /// </summary>
        public TextRecord GetStatus()
        {
            if(adRecord != null)
            {
                return adRecord;
            }

            return CreateRecord();
        }

        /// <summary>
        /// Returns 0 when the ad platform is not ready. Otherwise it returns the price from the
        /// last successful load, then calls IsAvailable only for its reload side effect.
        /// </summary>
        public double GetAmount()
        {
            if(!AdController2.IsAdPlatformReady())
            {
                DebugLogger.LogWarningReport(GetReference() + StringTable.GetUnsupportedVersionMessage());
                return 0;
            }

            double amount = 0.0;
            if(adRecord != null)
            {
                amount = adRecord.Amount;
            }

            IsAvailable();
            return amount;
        }

        private void LoadAd()
        {
            if (isLoading)
            {
                return;
            }
            isLoading = true;
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetLoadingMessage() + adRecord.Title);
            // The price is zeroed so that events sent during the load do not carry the previous
            // ad's price.
            adRecord.Amount = 0d;
            rewardAd.LoadAd();
            sessionId = SessionUtility.GenerateGuidA();
            adRecord.Author = sessionId;
            EventReporter.SendSeasonEvent(adRecord.Notes, placement, sessionId, adRecord.Summary, adRecord.Title, adRecord.Category, adRecord.Header, StringTable.GetString10());
        }

        /// <summary>
        /// Builds the record that identifies this ad unit, device, action and region in every
        /// event.
        /// </summary>
        private TextRecord CreateRecord()
        {
            return new TextRecord(networkName)
            {
                Title = adConfig.RewardedUnitId,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.ActionKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
        }

        private void OnAdLoaded()
        {
            isLoading = false;
            // The SDK price is divided by 1000 before storing, e.g. 2500 becomes 2.5.
            adRecord.Amount = rewardAd.GetAdPrice() / 1000d;
            PriceUpdated?.Invoke();
            // Reset only here, on a successful load.
            loadAttempts = 0;
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetLoadedFormat(), GetReference(), adRecord.Title, adRecord.Amount));
            // Amounts are formatted with the invariant culture so the decimal separator is always
            // a point, e.g. "2.5".
            EventReporter.SendDetailedEventB(adRecord.Notes, placement, sessionId, networkName, adRecord.Amount.ToString(CultureInfo.InvariantCulture), adRecord.Title, adRecord.Summary, adRecord.Category, StringTable.GetString10());
        }

        private void OnAdLoadFailed()
        {
            isLoading = false;
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetLoadFailedMessage() + adRecord.Title);
            ImpressionRecorded?.Invoke();
            EventReporter.SendDeckEvent(adRecord.Notes, placement, sessionId, networkName, adRecord.Amount.ToString(CultureInfo.InvariantCulture), StringTable.GetString10(), adRecord.Title, adRecord.Summary, adRecord.Category, StringTable.GetString10());
        }

        private void OnAdClicked()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetClickedMessage());
            AdClicked?.Invoke();
            EventReporter.SendVideoEventB(adRecord.Notes, placement, sessionId, networkName, adRecord.Title, adRecord.Amount.ToString(CultureInfo.InvariantCulture), adRecord.Summary);
        }

        private void OnRewarded()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetRewardMessage());
            RewardCompleted?.Invoke();
            // Reports success and clears the callback, so the later OnAdClosed finds it null and
            // does not overwrite the result with false.
            showCallback?.Invoke(true);
            showCallback = null;
            EventReporter.ObserveEventB(adRecord.Notes, placement, sessionId, networkName, adRecord.Title, adRecord.Amount.ToString(CultureInfo.InvariantCulture));
        }

        private void OnAdClosed()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetAdClosedMessage());
            ResetRequested?.Invoke();
            // Reached with a live callback only when the ad closed without a reward, so the caller
            // gets false.
            showCallback?.Invoke(false);
            showCallback = null;
            closeCallback?.Invoke();
            closeCallback = null;
            // The session id is reset when a show ends; the next LoadAd assigns a fresh GUID.
            sessionId = StringTable.GetString10();
            adRecord.Author = sessionId;
            // Starts loading the next ad right away so a later request can find one ready.
            LoadAd();
        }

        private void OnVideoStarted()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetVideoStartMessage());
            RewardEarned?.Invoke();
            EventReporter.SendMissionEventB(adRecord.Notes, placement, sessionId, networkName, adRecord.Title, adRecord.Amount.ToString(CultureInfo.InvariantCulture), adRecord.Summary, adRecord.Category, StringTable.GetString10());
            // Revenue is tracked when the video starts, using the price stored by the last
            // OnAdLoaded.
            AnalyticsReporter.TrackRevenue(adRecord.Notes, placement, sessionId, networkName, adRecord.Title, adRecord.Amount, adRecord.Summary, adRecord.Category, StringTable.GetString10());
            AdController2.LogVersionInfoFourth();
        }

        private void OnVideoEnded()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetVideoEndMessage());
        }

        private void OnVideoError()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetVideoErrorMessage());
            LoadFailed?.Invoke();
            // A playback error settles the pending request as failed; OnAdClosed then finds the
            // callback already null.
            showCallback?.Invoke(false);
            showCallback = null;
            EventReporter.SendDetailedEventC(adRecord.Notes, placement, sessionId, StringTable.GetString10(), networkName, adConfig.InterstitialUnitId, adRecord.Amount.ToString(CultureInfo.InvariantCulture), adRecord.Summary, adRecord.Category, StringTable.GetString10());
        }
    }
}
