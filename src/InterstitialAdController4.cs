/*
 * Wraps a Bigo interstitial ad so it can be loaded, priced, bid on and shown. Configure stores a
 * DisplayRecord, and Initialize then builds the tracking record and the ad object and subscribes
 * the SDK handlers. ReloadAfterDelay starts a load under a fresh request id, and Close,
 * ExecuteCommand and Open show the ad once it has loaded. The SDK callbacks update the record's
 * price, raise the public Action events and send reports. The shared adRecord, requestId and
 * placement link each load to its later show, click and dismiss reports.
 */
using BigoAds.Scripts.Api;
using BigoAds.Scripts.Api.Constant;
using BigoAds.Scripts.Common;
using Strings;
using System;
using System.Globalization;

namespace AdSdk
{
    public class InterstitialAdController4 : IPaymentSession, IPaymentGateway
    {
        /// <summary>
        /// Raised from the SDK handlers with null-conditional calls, so none of these needs a
        /// subscriber.
        /// </summary>
        public Action OnRequestSucceeded;
        public Action OnRequestFailed;
        public Action OnAdShown;
        public Action OnDisplayFailed;
        public Action OnAdClosed;
        public Action OnAdClicked;

        private BigoInterstitialAd interstitialAd;
        private DisplayRecord config;
        private int retryCount;
        /// <summary>
        /// A one-shot callback that is invoked and then cleared on dismiss, on a show error, or at
        /// once when Close finds no loaded ad.
        /// </summary>
        private Action closeCallback;
        private TextRecord adRecord;
        private string placement;
        private string requestId;
        private float weight;

        /// <summary>
        /// Static, so the value is read once for the type and shared by every instance.
        /// </summary>
        static readonly string AdapterName = StringTable.GetAdapterName();

        public float Weight
        {
            get => weight;
            set => weight = value;
        }

        /// <summary>
        /// Returns false and logs an error when Initialize has not yet created the ad; otherwise
        /// the SDK's loaded state decides.
        /// </summary>
        public bool IsAvailable()
        {
            if (interstitialAd == null)
            {
                DebugLogger.LogErrorText(GetReference() + StringTable.GetAdMissingMessage());
                return false;
            }
            return interstitialAd.IsLoaded();
        }

        /// <summary>
        /// Despite its name, this method shows the ad. The callback is stored first so that
        /// HandleAdDismissed or HandleAdError can run it later. Both branches read adRecord, so
        /// Initialize must already have run.
        /// </summary>
        public void Close(Action onClosed)
        {
            closeCallback = onClosed;

            if (IsAvailable())
            {
                EventReporter.SendShortEvent(adRecord.Notes, placement, requestId, adRecord.Amount.ToString(CultureInfo.InvariantCulture));
                interstitialAd.Show();
            }
            else
            {
                closeCallback?.Invoke();
                closeCallback = null;
                EventReporter.SendSettingsEvent(adRecord.Notes, placement, requestId, StringTable.GetString46());
            }
        }

        public void ExecuteCommand(string placementName, Action onClosed)
        {
            // The placement is set before showing so that every report for this show carries it.
            placement = placementName;
            Close(onClosed);
        }

        public void Open()
        {
            Close(null);
        }

        public void Initialize()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetInitMessage());

            adRecord = CreateRecord();
            // Configure must have run first, because this line reads config.InterstitialUnitId.
            interstitialAd = new BigoInterstitialAd(config.InterstitialUnitId);

            interstitialAd.OnLoad += HandleAdLoaded;
            interstitialAd.OnLoadFailed += HandleLoadFailed;
            interstitialAd.OnAdClicked += HandleAdClicked;
            interstitialAd.OnAdDismissed += HandleAdDismissed;
            interstitialAd.OnAdError += HandleAdError;
            interstitialAd.OnAdShowed += HandleAdShowed;
        }

        public void Configure(DisplayRecord record)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetConfigureMessage() + record.Summarize());
            config = record;
        }

        public string GetReference()
        {
            return StringTable.GetLogTag();
        }

        /// <summary>
        /// Before Initialize, this returns a new record built from the current config, and that
        /// record is not stored.
        /// </summary>
        public TextRecord GetStatus()
        {
            if (adRecord != null) return adRecord;
            else return CreateRecord();
        }

        /// <summary>
        /// Returns 0 while the manager is not ready or the ad is not loaded. Otherwise it returns
        /// the price in bid units divided by 1000, as set on load.
        /// </summary>
        public double GetAmount()
        {
            if (!BigoAdsManager.IsSplashReadyAlt())
            {
                DebugLogger.LogWarningReport(GetReference() + StringTable.GetString163());
                return 0f;
            }
            if (adRecord != null && IsAvailable())
                return adRecord.Amount;
            else return 0;
        }

        public void RegisterListener(Measurement measurement)
        {
            BigoBaseAd<BigoInterstitialRequest>.BigoAdBid bid = interstitialAd.GetBid();

            if (bid != null)
            {
                DebugLogger.LogInfoPortion(string.Format(StringTable.GetWinLogFormat(),
                    GetReference(), measurement.Offset, measurement.Note));
                // The price is scaled back up by 1000, the inverse of UpdatePriceFromBid. For
                // example, an Offset of 2.5 is sent as 2500.
                bid.notifyWin(measurement.Offset * 1000, StringTable.GetBidderName());
            }
        }

        public void UnregisterListener(Measurement measurement)
        {
            BigoBaseAd<BigoInterstitialRequest>.BigoAdBid bid = interstitialAd.GetBid();

            if (bid != null)
            {
                DebugLogger.LogInfoPortion(string.Format(StringTable.GetLossLogFormat(),
                    GetReference(), measurement.Value, measurement.Unit));
                // A loss is reported with measurement.Value scaled the same way, and the reason is
                // always LowerThanHighestPrice.
                bid.notifyLoss(measurement.Value * 1000, StringTable.GetBidderName(), BGAdLossReason.LowerThanHighestPrice);
            }
        }

        /// <summary>
        /// No delay is applied in this code. The previous ad is destroyed and the same object is
        /// loaded again. A new GUID becomes the request id and is copied into the record's Author.
        /// IsPublished is set to true to mark a pending load, and both load handlers clear it.
        /// </summary>
        public void ReloadAfterDelay()
        {
            if (interstitialAd != null)
                interstitialAd.DestroyAd();

            interstitialAd?.Load(new BigoInterstitialRequest());
            requestId = SessionUtility.GenerateGuidA();
            adRecord.Author = requestId;
            adRecord.IsPublished = true;
            EventReporter.SendSeasonEvent(adRecord.Notes, placement, requestId, adRecord.Summary, adRecord.Title,
                adRecord.Category, adRecord.Header, adRecord.Rating.ToString(CultureInfo.InvariantCulture));
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetLoadLogFormat(), GetReference(), requestId, adRecord.Title, config.Score));
        }

        private void UpdatePriceFromBid()
        {
            BigoBaseAd<BigoInterstitialRequest>.BigoAdBid bid = interstitialAd.GetBid();

            if (bid != null)
            {
                // The bid price is converted to the record's unit. For example, a bid price of
                // 2500 gives an Amount of 2.5.
                adRecord.Amount = bid.getPrice() / 1000.0;
                DebugLogger.LogInfoPortion(string.Format(StringTable.GetPriceLogFormat(), GetReference(), bid.getPrice(),
                    adRecord.Amount));
            }
            else
            {
                // A missing bid sets the Amount to 0, which leads HandleAdLoaded to use its Rating
                // fallback.
                adRecord.Amount = 0;
                DebugLogger.LogInfoPortion(string.Format(StringTable.GetNoBidLogFormat(), GetReference(), adRecord.Amount));
            }
        }

        private TextRecord CreateRecord()
        {
            // When config is null, the Title is null and the Rating falls back to 0.
            return new TextRecord(AdapterName)
            {
                Title = config?.InterstitialUnitId,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.LabelKey.ToString(),
                Category = EventReporter.AppKeys.AppKey,
                Rating = config?.Score ?? 0f
            };
        }

        private void HandleAdLoaded()
        {
            adRecord.IsPublished = false;

            UpdatePriceFromBid();
            // With no positive bid price, the configured Score stands in, divided by 1000. For
            // example, a Rating of 1500 gives an Amount of 1.5.
            if (adRecord.Amount <= 0f)
                adRecord.Amount = adRecord.Rating / 1000.0;

            OnRequestSucceeded?.Invoke();

            retryCount = 0;

            // The success event is raised before this log and the report, so subscribers see the
            // updated Amount.
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetLoadedLogFormat(), GetReference(), adRecord.Title, adRecord.Amount));

            EventReporter.SendDetailedEventB(adRecord.Notes, placement, requestId, AdapterName,
                adRecord.Amount.ToString(CultureInfo.InvariantCulture),
                config.InterstitialUnitId, adRecord.Summary, adRecord.Category, adRecord.Rating.ToString(CultureInfo.InvariantCulture));
        }

        private void HandleLoadFailed(int code, string message)
        {
            // This only clears the pending flag. The Amount keeps whatever value it had from an
            // earlier load.
            adRecord.IsPublished = false;

            DebugLogger.LogInfoPortion(string.Format(StringTable.GetLoadFailedLogFormat(), GetReference(), adRecord.Title, code, message));
            OnRequestFailed?.Invoke();
            EventReporter.SendDeckEvent(adRecord.Notes, placement, requestId, AdapterName,
                adRecord.Amount.ToString(CultureInfo.InvariantCulture), string.Format(StringTable.GetErrorFormat(), code, message),
                config.InterstitialUnitId, adRecord.Summary, adRecord.Category, adRecord.Rating.ToString(CultureInfo.InvariantCulture));
        }

        private void HandleAdError(int code, string message)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.GetShowErrorLogFormat(),
                GetReference(), code, message));
            OnDisplayFailed?.Invoke();
            // The error text combines the SDK code and message using the shared error format.
            EventReporter.SendDetailedEventC(adRecord.Notes, placement, requestId, string.Format(StringTable.GetErrorFormat(),
                code, message),
                AdapterName, config.InterstitialUnitId, adRecord.Amount.ToString(CultureInfo.InvariantCulture),
                adRecord.Summary, adRecord.Category, adRecord.Rating.ToString(CultureInfo.InvariantCulture));
            // A show error ends the show, so the stored callback runs once here, just as it does
            // on dismiss.
            closeCallback?.Invoke();
            closeCallback = null;
        }

        private void HandleAdShowed()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetShowedMessage());
            OnAdShown?.Invoke();
            EventReporter.SendMissionEventB(adRecord.Notes, placement, requestId, AdapterName,
                config.InterstitialUnitId, adRecord.Amount.ToString(CultureInfo.InvariantCulture), adRecord.Summary, adRecord.Category, adRecord.Rating.ToString(CultureInfo.InvariantCulture));

            // Revenue is recorded when the ad is shown, using the Amount computed at load time.
            AnalyticsReporter.TrackRevenue(adRecord.Notes, placement, requestId, AdapterName, config.InterstitialUnitId, adRecord.Amount,
                adRecord.Summary, adRecord.Category, adRecord.Rating.ToString(CultureInfo.InvariantCulture));
            BigoAdsManager.LogRewardShowCountAlt();
        }

        private void HandleAdClicked()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetClickedMessage());
            OnAdClicked?.Invoke();
            EventReporter.SendVideoEventB(adRecord.Notes, placement, requestId, AdapterName,
                config.InterstitialUnitId, adRecord.Amount.ToString(CultureInfo.InvariantCulture), adRecord.Summary);
        }

        private void HandleAdDismissed()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.GetDismissedMessage());
            OnAdClosed?.Invoke();
            closeCallback?.Invoke();
            closeCallback = null;
            // After dismiss, the request id becomes a fixed StringTable value until the next
            // ReloadAfterDelay assigns a new GUID.
            requestId = StringTable.GetString10();
            adRecord.Author = requestId;
        }
    }
}
