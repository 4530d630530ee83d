/*
 * Wraps a rewarded video ad behind the payment and gateway interfaces and receives its callbacks
 * as the ad listener. Configure must run before Initialize, and Initialize before loading or
 * showing, because those steps read adConfig, adInfo and videoAd. ResetAndLoad starts a load at
 * the current bid price. OnLoaded stores the returned price, and OnLoadFailed schedules a retry
 * with growing delay. RequestAuthorization shows a ready ad and keeps the caller's callback, which
 * OnReward, OnShowFailed or OnClosed then completes once. Each step is logged and reported through
 * EventReporter, tagged with the current placement and request id.
 */
using System;
using System.Collections;
using System.Globalization;
using Strings;
using UnityEngine;

namespace AdSdk
{
    public class RewardedVideoAd : IPaymentProcessor, IPaymentGateway, IKwaiAdListener
    {
        /// <summary>
        /// Shared by all instances; used as the record name and as the platform field in every
        /// reported event.
        /// </summary>
        private static string platformName = StringTable.GetString866();

        private KwaiVideoAd videoAd;
        private DisplayRecord adConfig;
        private Action<bool> showCallback;
        private Action closeCallback;
        /// <summary>
        /// Counts consecutive load failures to size the retry delay; OnLoaded resets it to zero.
        /// </summary>
        private int retryCount;
        private TextRecord adInfo;
        private string placement;
        private string requestId;
        /// <summary>
        /// Last value passed to ApplyPrice; it scales adConfig.Score into bidPrice.
        /// </summary>
        private double priceFactor;
        private bool initialized;
        private float volume;
        /// <summary>
        /// Bid sent with each load request; it stays 0.01 until ApplyPrice is called.
        /// </summary>
        private double bidPrice = 0.01;

        public Action Loaded;
        public Action<string, double> PriceUpdated;
        public Action LoadFailed;
        public Action Showing;
        public Action ShowFailed;
        public Action Closing;
        public Action Clicked;
        public Action Rewarded;

        public float Volume
        {
            get
            {
                return volume;
            }
            set
            {
                volume = value;
            }
        }

        /// <summary>
        /// Returns false before Initialize, since videoAd is only created there.
        /// </summary>
        public bool IsAvailable()
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.cnc(), GetReference(), videoAd != null && videoAd.IsReady()));
            return videoAd != null && videoAd.IsReady();
        }

        /// <summary>
        /// Reads adConfig, so Configure must have been called first.
        /// </summary>
        private TextRecord CreateRecord()
        {
            return new TextRecord(platformName)
            {
                Title = adConfig.RewardedUnitId,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.ActionKey.ToString(),
                Category = EventReporter.AppKeys.AppKey,
                Rating = adConfig.Score
            };
        }

        public string GetReference()
        {
            return StringTable.cnp();
        }

        public void Connect()
        {
            // Shows the ad without a result callback; only the events and reporting follow.
            RequestAuthorization(null);
        }

        /// <summary>
        /// The callback is stored before Show so that a later listener call can deliver the result.
        /// When no ad is ready, false is delivered at once and the callback is cleared.
        /// </summary>
        public void RequestAuthorization(Action<bool> a)
        {
            showCallback = a;
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.PwvtxjOZ());
                videoAd.Show();
            }
            else
            {
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(adInfo.Notes, placement, requestId, StringTable.GetString46());
            }
        }

        /// <summary>
        /// Placement and close callback are stored before showing so that events raised during the
        /// show carry this placement.
        /// </summary>
        public void ProcessPayment(string placementName, Action<bool> onShown, Action onClosed)
        {
            placement = placementName;
            closeCallback = onClosed;
            RequestAuthorization(onShown);
        }

        public TextRecord GetStatus()
        {
            // Before Initialize there is no stored record, so a fresh one is built from the
            // current config on each call.
            return adInfo ?? CreateRecord();
        }

        public void OnShowFailed(int code, string msg)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.K_b0yGds(), GetReference(), code, msg));
            ShowFailed?.Invoke();
            // Reports failure to the waiting caller and clears the callback so it cannot fire a
            // second time.
            showCallback?.Invoke(false);
            showCallback = null;
            EventReporter.SendDetailedEventC(adInfo.Notes, placement, requestId, string.Format(StringTable.cgp(), code, msg), platformName, adConfig.RewardedUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adInfo.Summary, adInfo.Category, bidPrice.ToString(CultureInfo.InvariantCulture));
        }

        public void OnLoadFailed(string unitId, int code, string msg)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.wYNza2z4(), GetReference(), adInfo.Title, code, msg));
            LoadFailed?.Invoke();
            retryCount++;
            // The delay grows by 15 seconds per consecutive failure and is capped at 60. For
            // example, failure 1 waits 15 s, failure 3 waits 45 s, and failure 4 or later waits 60
            // s.
            double a = ((15 * retryCount <= 60) ? (15 * retryCount) : 60);
            IEnumeratorTool.RegisterCoroutine6(RetryAfter(Convert.ToSingle(a)));
            EventReporter.SendDeckEvent(adInfo.Notes, placement, requestId, platformName, adInfo.Amount.ToString(CultureInfo.InvariantCulture), string.Format(StringTable.cgp(), code, msg), adConfig.RewardedUnitId, adInfo.Summary, adInfo.Category, bidPrice.ToString(CultureInfo.InvariantCulture));
        }

        public void OnLoaded(string unitId, string price)
        {
            // The price string is parsed with invariant culture and divided by 1000, so "2500"
            // becomes an Amount of 2.5. If parsing fails, Amount keeps the 0 set by ResetAndLoad.
            if (double.TryParse(price, NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
            {
                adInfo.Amount = result / 1000.0;
                PriceUpdated?.Invoke(adInfo.Title, priceFactor);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.Rpja0MDy());
            }
            Loaded?.Invoke();
            // A successful load ends the backoff, so the next failure waits 15 s again.
            retryCount = 0;
            DebugLogger.LogInfoPortion(string.Format(StringTable.cna(), GetReference(), adInfo.Title, price, adInfo.Amount));
            EventReporter.SendDetailedEventB(adInfo.Notes, placement, requestId, platformName, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adConfig.RewardedUnitId, adInfo.Summary, adInfo.Category, bidPrice.ToString(CultureInfo.InvariantCulture));
        }

        public void OnReward()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.cng());
            Rewarded?.Invoke();
            // Delivers true and then clears the callback, so the false in the later OnClosed does
            // not reach this caller.
            showCallback?.Invoke(true);
            showCallback = null;
            EventReporter.ObserveEventB(adInfo.Notes, placement, requestId, platformName, adConfig.RewardedUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Runs as a coroutine; after the wait it reloads with the current bid price.
        /// </summary>
        private IEnumerator RetryAfter(float delaySeconds)
        {
            yield return new WaitForSeconds(delaySeconds);
            DebugLogger.LogInfoPortion(GetReference() + StringTable.u5d_wSKF());
            ResetAndLoad();
        }

        public void Configure(DisplayRecord config)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.chy() + config.Summarize());
            adConfig = config;
        }

        public void Initialize()
        {
            // The guard makes repeated calls harmless; the record and ad object are created only
            // once.
            if (initialized)
            {
                return;
            }
            initialized = true;
            DebugLogger.LogInfoPortion(GetReference() + StringTable.b2ibYrYr());
            adInfo = CreateRecord();
            videoAd = new KwaiVideoAd(adConfig.RewardedUnitId, this);
            DebugLogger.LogInfoPortion(GetReference() + StringTable.G0XquE9J() + platformName + StringTable.AKYaWrN0() + adInfo.Header);
        }

        public void ResetAndLoad()
        {
            // Amount is cleared first so a price from an earlier load is not reported for this
            // request.
            adInfo.Amount = 0.0;
            videoAd.Load(bidPrice.ToString(CultureInfo.InvariantCulture));
            // A new request id is made for each load and stored on the record; later events use it
            // until the next load.
            requestId = SessionUtility.GenerateGuidA();
            adInfo.Author = requestId;
            EventReporter.SendSeasonEvent(adInfo.Notes, placement, requestId, adInfo.Summary, adInfo.Title, adInfo.Category, adInfo.Header, bidPrice.ToString(CultureInfo.InvariantCulture));
            DebugLogger.LogInfoPortion(string.Format(StringTable.cnl(), GetReference(), bidPrice, priceFactor, adConfig.Score, adInfo.Title));
        }

        public void ApplyPrice(double value)
        {
            priceFactor = value;
            // Example: with Score 2 and value 0.5, the next bid is 1.0. This method does not start
            // a load itself.
            bidPrice = adConfig.Score * priceFactor;
        }

        public double GetAmount()
        {
            // Once the daily limit is reached this returns 0 regardless of the loaded price.
            // Before Initialize it also returns 0.
            if (!NetworkState.IsWithinDailyLimit())
            {
                DebugLogger.LogWarningReport(GetReference() + StringTable.npokL0_6());
                return 0.0;
            }
            return adInfo?.Amount ?? 0.0;
        }

        public void UnregisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.xmYN5Nku());
            // The value is multiplied by 1000, the reverse of the division in OnLoaded, so 2.5 is
            // sent as "2500".
            videoAd.NotifyLoss((measurement.Value * 1000.0).ToString(CultureInfo.InvariantCulture));
        }

        public void RegisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.bn7z2YI8());
            // Uses Offset, not Value, scaled by 1000 like the loss notice.
            videoAd.NotifyWin((measurement.Offset * 1000.0).ToString(CultureInfo.InvariantCulture));
        }

        public void OnShow()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.YXj5Ronp());
            Showing?.Invoke();
            EventReporter.SendMissionEventB(adInfo.Notes, placement, requestId, platformName, adConfig.RewardedUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adInfo.Summary, adInfo.Category, bidPrice.ToString(CultureInfo.InvariantCulture));
            AnalyticsReporter.TrackRevenue(adInfo.Notes, placement, requestId, platformName, adConfig.RewardedUnitId, adInfo.Amount, adInfo.Summary, adInfo.Category, bidPrice.ToString(CultureInfo.InvariantCulture));
            // Counts the show toward the daily limit that GetAmount checks.
            NetworkState.RecordAdShown();
        }

        public void OnClick()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.NkIzMSxO());
            Clicked?.Invoke();
            EventReporter.SendVideoEventB(adInfo.Notes, placement, requestId, platformName, adConfig.RewardedUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adInfo.Summary);
        }

        public void OnClosed()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.tnh3DfSP());
            Closing?.Invoke();
            // Delivers false only if no reward already delivered true and cleared the callback.
            showCallback?.Invoke(false);
            showCallback = null;
            closeCallback?.Invoke();
            closeCallback = null;
            double a = NetworkState.GetMaxRewardPrice();
            // Reloads only when a positive maximum price is available and more rewards are still
            // needed. That price becomes the new factor, so the next bid is Score times it.
            if (a > 0.0 && !NetworkState.HasEnoughRewards())
            {
                ApplyPrice(a);
                ResetAndLoad();
            }
        }
    }
}
