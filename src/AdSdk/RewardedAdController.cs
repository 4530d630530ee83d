/*
 * Wraps one rewarded video ad unit: it loads ads, shows them on request and turns the ad object's
 * listener callbacks into public events, caller callbacks and analytics reports. Configure must
 * run before Initialize, because creating the ad object and the record reads adConfig. Initialize
 * must run before anything that loads or shows, because those steps use videoAd and record. Each
 * load gets a fresh requestId that tags every report until the next load. A pending show callback
 * is completed exactly once, by reward, close, show failure or a not-ready request, and is then
 * cleared.
 */
using System;
using System.Collections;
using Strings;
using UnityEngine;

namespace AdSdk
{
    public class RewardedAdController : IPaymentProcessor, IPaymentGateway, global::IKwaiAdListener
    {
        public Action PriceUpdated;
        public Action LoadFailed;
        public Action Shown;
        public Action ShowFailed;
        public float RetryDelay { get => retryDelay; set => retryDelay = value; }

        public Action Closed;
        public Action Clicked;
        public Action Rewarded;

        public Action<string, double> PriceChanged;
        private global::KwaiVideoAd videoAd;
        private DisplayRecord adConfig;
        /// <summary>
        /// Completion for the current show request; it is set per request and nulled once it has
        /// been invoked.
        /// </summary>
        private Action<bool> showCallback;
        private Action closeCallback;
        /// <summary>
        /// Count of load failures since the last successful load, used for the retry backoff.
        /// </summary>
        private int retryAttempt;
        private TextRecord record;
        private string placement;
        private string requestId;
        private static string networkName = StringTable.GetString866();
        private bool initialized;
        private float retryDelay;

        /// <summary>
        /// Stores the placement and close callback for reporting and OnClosed, then runs the show
        /// path.
        /// </summary>
        public void ProcessPayment(string adPlacement, Action<bool> onResult, Action onClosed)
        {
            placement = adPlacement;
            closeCallback = onClosed;
            RequestAuthorization(onResult);
        }

        public void Connect()
        {
            RequestAuthorization(null);
        }

        /// <summary>
        /// When no ad is ready, the caller hears false at once while a load starts in the
        /// background, so it never waits for a later load to finish.
        /// </summary>
        public void RequestAuthorization(Action<bool> callback)
        {
            showCallback = callback;
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.ShowingMessage());
                videoAd.Show();
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.NotReadyMessage());
                LoadAd();
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(record.Notes, placement, requestId, StringTable.GetString46());
            }
        }

        public void Initialize()
        {
            // Repeated calls do nothing, so the ad object and the record are created only once.
            if (initialized)
            {
                return;
            }
            initialized = true;
            DebugLogger.LogInfoPortion(StringTable.InitializingMessage());
            record = CreateRecord();
            videoAd = new global::KwaiVideoAd(adConfig.RewardedUnitId, this);
            DebugLogger.LogInfoPortion(StringTable.InitNetworkPrefix() + networkName + StringTable.InitHeaderSeparator() + record.Header);

            // A positive RetryDelay defers the first load by that many seconds. Zero or a negative
            // value loads at once.
            if (RetryDelay > 0f)
            {
                IEnumeratorTool.InvokeAfterDelay2(RetryDelay, LoadAd);
            }
            else
            {
                LoadAd();
            }
        }

        public void Configure(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(StringTable.ConfigurePrefix() + config.Summarize());
            adConfig = config;
        }

        public bool IsAvailable()
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.ReadyStateFormat(), videoAd != null && videoAd.IsReady()));
            return videoAd != null && videoAd.IsReady();
        }

        public string GetReference()
        {
            return StringTable.ReferenceName();
        }

        public TextRecord GetStatus()
        {
            // Before Initialize this builds a throwaway record that is not stored, so its Amount
            // stays 0.
            return record ?? CreateRecord();
        }

        /// <summary>
        /// Returns 0 when the daily limit check fails or no record exists. Otherwise it returns the
        /// price from the last successful load, already divided by 1000.
        /// </summary>
        public double GetAmount()
        {
            if (!NetworkState.IsWithinDailyLimit())
            {
                DebugLogger.LogWarningReport(GetReference() + StringTable.AmountUnavailableSuffix());
                return 0d;
            }

            if (record != null)
            {
                return record.Amount;
            }

            return 0d;
        }

        public void RegisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.WinNoticeMessage());

            // The value is multiplied by 1000 and formatted with the invariant culture, so the
            // decimal separator is a dot on every device locale.
            videoAd.NotifyWin((measurement.Offset * 1000).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        public void UnregisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(StringTable.LossNoticeMessage());
            // Uses measurement.Value, while the win notice uses measurement.Offset.
            videoAd.NotifyLoss((measurement.Value * 1000).ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        void LoadAd()
        {
            // Clearing the price first means GetAmount reports 0 while a load is pending or after
            // it fails.
            record.Amount = 0;
            videoAd.Load(StringTable.LoadExtra());
            // Each load gets a new request id. It is copied into record.Author and tags every
            // later report for this load.
            requestId = SessionUtility.GenerateGuidA();
            record.Author = requestId;
            EventReporter.SendSeasonEvent(record.Notes, placement, requestId, record.Summary, record.Title, record.Category, record.Header, StringTable.GetString10());
            DebugLogger.LogInfoPortion(GetReference() + StringTable.LoadingUnitSeparator() + record.Title);
        }

        /// <summary>
        /// Coroutine that waits the given seconds and then starts a new load.
        /// </summary>
        System.Collections.IEnumerator RetryLoadAfter(float delay)
        {
            yield return new UnityEngine.WaitForSeconds(delay);
            DebugLogger.LogInfoPortion(StringTable.RetryingLoadMessage());
            LoadAd();
        }

        TextRecord CreateRecord()
        {
            // Collects the network name, ad unit id and key values that every report for this
            // controller carries.
            return new TextRecord(networkName)
            {
                Title = adConfig.RewardedUnitId,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.ActionKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
        }

        public void OnLoaded(string unitId, string price)
        {
            // The price is parsed with the invariant culture. The stored amount is the price
            // divided by 1000, so "2500" becomes 2.5. PriceChanged still gets the raw 2500.
            if (double.TryParse(price, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out double amount))
            {
                record.Amount = amount / 1000d;
                PriceChanged?.Invoke(record.Title, amount);
            }
            else
            {
                // If parsing fails, Amount keeps the 0 set by LoadAd, but the load still counts as
                // a success below.
                DebugLogger.LogInfoPortion(StringTable.PriceParseFailedMessage());
            }
            PriceUpdated?.Invoke();
            // A successful load resets the backoff so the next failure waits 2 seconds again.
            retryAttempt = 0;
            DebugLogger.LogInfoPortion(string.Format(StringTable.LoadedFormat(), record.Title, price, record.Amount));

            EventReporter.SendDetailedEventB
                (
                    record.Notes
                    , placement
                    , requestId
                    , networkName
                    , record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    , adConfig.RewardedUnitId
                    , record.Summary
                    , record.Category
                    , StringTable.GetString10()
                );
        }

        public void OnLoadFailed(string unitId, int code, string msg)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.LoadFailedFormat(), record.Title, code, msg));
            LoadFailed?.Invoke();
            retryAttempt++;
            // Exponential backoff: failure 1 waits 2 s, failure 2 waits 4 s, and from failure 6 on
            // the exponent is capped, so waits stop at 64 s.
            var delay = Math.Pow(2d, Math.Min(6, retryAttempt));
            IEnumeratorTool.RegisterCoroutine6(RetryLoadAfter((float)delay));
            EventReporter.SendDeckEvent(record.Notes, placement, requestId, networkName, record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), string.Format(StringTable.ErrorCodeFormat(), code, msg), adConfig.RewardedUnitId, record.Summary, record.Category, StringTable.GetString10());
        }

        public void OnShow()
        {
            DebugLogger.LogInfoPortion(StringTable.ShownMessage());
            Shown?.Invoke();
            EventReporter.SendMissionEventB
                        (
                            record.Notes
                            , placement
                            , requestId
                            , networkName
                            , adConfig.RewardedUnitId
                            , record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture)
                            , record.Summary
                            , record.Category
                            , StringTable.GetString10()
                        );
            // Revenue is tracked with the divided amount from the current load.
            AnalyticsReporter.TrackRevenue
                        (
                            record.Notes
                            , placement
                            , requestId
                            , networkName
                            , adConfig.RewardedUnitId
                            , record.Amount
                            , record.Summary
                            , record.Category
                            , StringTable.GetString10()
                        );
            NetworkState.RecordAdShown();
        }

        public void OnShowFailed(int code, string msg)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.ShowFailedFormat(), code, msg));
            ShowFailed?.Invoke();
            // A failed show completes the request with false. No reload starts here.
            showCallback?.Invoke(false);
            showCallback = null;
            EventReporter.SendDetailedEventC
                        (
                            record.Notes
                            , placement
                            , requestId
                            , string.Format(StringTable.ErrorCodeFormat(), code, msg)
                            , networkName
                            , adConfig.RewardedUnitId
                            , record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture)
                            , record.Summary
                            , record.Category
                            , StringTable.GetString10()
                        );
        }

        public void OnClick()
        {
            DebugLogger.LogInfoPortion(StringTable.ClickedMessage());

            Clicked?.Invoke();
            EventReporter.SendVideoEventB(record.Notes, placement, requestId, networkName, adConfig.RewardedUnitId, record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture), record.Summary);
        }

        public void OnClosed()
        {
            DebugLogger.LogInfoPortion(StringTable.ClosedMessage());
            Closed?.Invoke();
            // If OnReward already ran, showCallback is null and the earlier true result stands. A
            // close without a reward reports false.
            showCallback?.Invoke(false);
            showCallback = null;
            closeCallback?.Invoke();
            closeCallback = null;
            // Starts loading the next ad as soon as the current one closes, so a later request can
            // find one ready.
            LoadAd();
        }

        public void OnReward()
        {
            DebugLogger.LogInfoPortion(StringTable.RewardedMessage());

            Rewarded?.Invoke();
            // Completes the show request with true and clears it, so the following OnClosed cannot
            // report false.
            showCallback?.Invoke(true);
            showCallback = null;
            EventReporter.ObserveEventB(record.Notes, placement, requestId, networkName, adConfig.RewardedUnitId, record.Amount.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}
