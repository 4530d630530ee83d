/*
 * Wraps one interstitial ad object behind the payment session and gateway interfaces and receives
 * its load, show, click and close callbacks as the listener. The call order is Configure, which
 * supplies the unit record, then Initialize, which builds the shared ad-info record and the ad
 * object, then LoadAd. ExecuteCommand or Close stores a completion callback and shows the ad if it
 * is ready. Failed loads retry on a timer, and each close can start a new load at a recomputed
 * floor price. Every callback updates the ad-info record and reports an event, and the public
 * Action fields tell subscribers what happened.
 */
using System.Collections;
using System.Globalization;
using UnityEngine;
using Strings;

namespace AdSdk
{
    public class RewardedAdController3 : IPaymentSession, IPaymentGateway, IKwaiAdListener
    {
        public System.Action PriceUpdated;
        public System.Action LoadFailed;
        public System.Action Shown;
        public System.Action ShowFailed;
        public System.Action Closed;
        public System.Action Clicked;
        public System.Action<string, double> PriceChanged;
        private KwaiInterAd interstitialAd;
        /// <summary>
        /// Completion callback set by Close. It runs exactly once on close, on show failure, or at
        /// once when nothing is ready, and is then cleared.
        /// </summary>
        private System.Action pendingCallback;
        /// <summary>
        /// Unit record from Configure. Initialize, CreateAdInfo, SetRateG and the event reports
        /// read it, so Configure must come first.
        /// </summary>
        private DisplayRecord context;
        /// <summary>
        /// Count of consecutive load failures. OnLoaded sets it back to zero.
        /// </summary>
        private int retryCount;
        private TextRecord adInfo;
        private string placement;
        private string requestId;
        private double bidMultiplier;
        private bool initialized;
        private float volume;
        private static string networkName = StringTable.GetString866();
        /// <summary>
        /// Floor price sent with each load request. SetRateG recomputes it as the unit score times
        /// the bid multiplier.
        /// </summary>
        private double floorPrice = 0.01;

        public void OnLoadFailed(string unitId, int code, string msg)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.wYNza2z4(), GetReference(), adInfo.Title, code, msg));
            LoadFailed?.Invoke();
            retryCount++;
            // The delay grows by 15 seconds per failure and is capped at 60: the 1st failure waits
            // 15s, the 2nd 30s, the 3rd 45s, and the 4th and later wait 60s.
            double delay = 15 * retryCount > 60 ? 60 : 15 * retryCount;
            IEnumeratorTool.RegisterCoroutine6(RetryLoadAfter((float)delay));
            EventReporter.SendDeckEvent(adInfo.Notes, placement, requestId, networkName, adInfo.Amount.ToString(CultureInfo.InvariantCulture), string.Format(StringTable.cgp(), code, msg), context.InterstitialUnitId, adInfo.Summary, adInfo.Category, floorPrice.ToString(CultureInfo.InvariantCulture));
        }

        public void Close(System.Action callback)
        {
            // Stored before Open so that either the show path (through OnClosed or OnShowFailed)
            // or the not-ready path in Open can invoke it.
            pendingCallback = callback;
            Open();
        }

        public void RegisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.bn7z2YI8());
            // The win notice is sent in units of a thousand, so an Offset of 0.0025 is sent as
            // "2.5".
            interstitialAd.NotifyWin((measurement.Offset * 1000).ToString(CultureInfo.InvariantCulture));
        }

        public double GetAmount()
        {
            // Once the daily limit is reached the unit reports no value, whatever price was
            // loaded.
            if (!NetworkState.IsWithinDailyLimit())
            {
                DebugLogger.LogWarningReport(GetReference() + StringTable.npokL0_6());
                return 0;
            }
            if (adInfo != null)
            {
                return adInfo.Amount;
            }
            return 0.0;
        }

        public void Initialize()
        {
            // Guards against a second call, which would rebuild the record and the ad object and
            // drop the loaded state.
            if (initialized)
            {
                return;
            }
            initialized = true;
            DebugLogger.LogInfoPortion(GetReference() + StringTable.LE_YWnoR());
            adInfo = CreateAdInfo();
            DebugLogger.LogInfoPortion(StringTable.OqdbVXPY() + networkName + StringTable.AKYaWrN0() + adInfo.Header);
            interstitialAd = new KwaiInterAd(context.InterstitialUnitId, this);
        }

        public bool IsAvailable()
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.cnc(), GetReference(), interstitialAd != null && interstitialAd.IsReady()));
            return interstitialAd != null && interstitialAd.IsReady();
        }

        public void Open()
        {
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(GetReference() + StringTable.HmQcsPn2());
                interstitialAd.Show();
                return;
            }
            // Not ready: the missed show is reported and the caller's callback runs at once, so
            // the caller never waits on an ad that will not appear.
            EventReporter.SendSettingsEvent(adInfo.Notes, placement, requestId, StringTable.GetString46());
            pendingCallback?.Invoke();
            pendingCallback = null;
        }

        public void LoadAd()
        {
            // Clears the previous price so that GetAmount reads 0 until OnLoaded parses a new one.
            adInfo.Amount = 0;
            interstitialAd.Load(floorPrice.ToString(CultureInfo.InvariantCulture));
            // The new request id is stored in the field and the record. The callbacks for this
            // load read it from the field when they report.
            requestId = SessionUtility.GenerateGuidA();
            adInfo.Author = requestId;
            EventReporter.SendSeasonEvent(adInfo.Notes, placement, requestId, adInfo.Summary, adInfo.Title, adInfo.Category, adInfo.Header, floorPrice.ToString(CultureInfo.InvariantCulture));
            DebugLogger.LogInfoPortion(string.Format(StringTable.cnl(), GetReference(), floorPrice, bidMultiplier, context.Score, adInfo.Title));
        }

        public TextRecord GetStatus()
        {
            if (adInfo != null)
            {
                return adInfo;
            }
            // The fallback record is built fresh each call and is not stored, so changes to it are
            // not kept.
            return CreateAdInfo();
        }

        public void Configure(DisplayRecord record)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.chy() + record.Summarize());
            context = record;
        }

        private TextRecord CreateAdInfo()
        {
            return new TextRecord(networkName)
            {
                Title = context.InterstitialUnitId,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.LabelKey.ToString(),
                Category = EventReporter.AppKeys.AppKey,
                Rating = context.Score
            };
        }

        public void OnClick()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.NkIzMSxO());
            Clicked?.Invoke();
            EventReporter.SendVideoEventB(adInfo.Notes, placement, requestId, networkName, context.InterstitialUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adInfo.Summary);
        }

        public void OnClosed()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.tnh3DfSP());
            Closed?.Invoke();
            pendingCallback?.Invoke();
            pendingCallback = null;
            // After a close the request id and record author are reset, so late events are not
            // tied to the finished request.
            requestId = StringTable.GetString10();
            adInfo.Author = requestId;
            double nextMultiplier = NetworkState.GetMaxInterstitialPrice();
            // Reloads only when a positive price cap exists and the interstitial stock is not yet
            // enough. Otherwise the unit stays empty until LoadAd is called again.
            if (nextMultiplier > 0.0 && !NetworkState.HasEnoughInterstitials())
            {
                SetRateG(nextMultiplier);
                LoadAd();
            }
        }

        public void OnShow()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.YXj5Ronp());
            Shown?.Invoke();
            EventReporter.SendMissionEventB(adInfo.Notes, placement, requestId, networkName, context.InterstitialUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adInfo.Summary, adInfo.Category, floorPrice.ToString(CultureInfo.InvariantCulture));
            AnalyticsReporter.TrackRevenue(adInfo.Notes, placement, requestId, networkName, context.InterstitialUnitId, adInfo.Amount, adInfo.Summary, adInfo.Category, floorPrice.ToString(CultureInfo.InvariantCulture));
            NetworkState.RecordAdShown();
        }

        public void ExecuteCommand(string placementName, System.Action callback)
        {
            placement = placementName;
            Close(callback);
        }

        public void OnLoaded(string unitId, string price)
        {
            if (double.TryParse(price, NumberStyles.Float, CultureInfo.InvariantCulture, out double result))
            {
                // The reported price is per thousand, so "2500" becomes an Amount of 2.5. If
                // parsing fails the Amount keeps the 0 set in LoadAd, yet PriceUpdated still
                // fires.
                adInfo.Amount = result / 1000;
                PriceChanged?.Invoke(adInfo.Title, bidMultiplier);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.Rpja0MDy());
            }
            PriceUpdated?.Invoke();
            // A successful load, even one with an unparsable price, ends the backoff, so the next
            // failure waits 15 seconds again.
            retryCount = 0;
            DebugLogger.LogInfoPortion(string.Format(StringTable.cna(), GetReference(), adInfo.Title, price, adInfo.Amount));
            EventReporter.SendDetailedEventB(adInfo.Notes, placement, requestId, networkName, adInfo.Amount.ToString(CultureInfo.InvariantCulture), context.InterstitialUnitId, adInfo.Summary, adInfo.Category, floorPrice.ToString(CultureInfo.InvariantCulture));
        }

        public string GetReference()
        {
            return StringTable.rjXqtm0R();
        }

        /// <summary>
        /// Started by OnLoadFailed through the coroutine helper. After the wait it issues a normal
        /// LoadAd with the current floor price.
        /// </summary>
        private IEnumerator RetryLoadAfter(float delay)
        {
            yield return new WaitForSeconds(delay);
            DebugLogger.LogInfoPortion(GetReference() + StringTable.cmy());
            LoadAd();
        }

        public void SetRateG(double multiplier)
        {
            bidMultiplier = multiplier;
            // For example, a score of 0.5 with a multiplier of 2 gives a floor of 1.0, which is
            // used by the next LoadAd.
            floorPrice = context.Score * bidMultiplier;
        }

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

        public void UnregisterListener(Measurement measurement)
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.xmYN5Nku());
            // The loss notice uses the Value of the measurement, where the win notice uses its
            // Offset, and also scales it by 1000.
            interstitialAd.NotifyLoss((measurement.Value * 1000).ToString(CultureInfo.InvariantCulture));
        }

        public void OnShowFailed(int code, string msg)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.K_b0yGds(), GetReference(), code, msg));
            ShowFailed?.Invoke();
            EventReporter.SendDetailedEventC(adInfo.Notes, placement, requestId, string.Format(StringTable.cgp(), code, msg), networkName, context.InterstitialUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adInfo.Summary, adInfo.Category, floorPrice.ToString(CultureInfo.InvariantCulture));
            // Releases a caller waiting after Open called Show, because no close callback follows
            // a failed show.
            pendingCallback?.Invoke();
            pendingCallback = null;
        }

        public void OnReward()
        {
            DebugLogger.LogInfoPortion(GetReference() + StringTable.cng());
        }
    }
}
