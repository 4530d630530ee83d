/*
 * Wraps an SDK splash ad so it can be loaded, shown on request and priced, with every lifecycle
 * step sent to event reporting and analytics. Configure must run before Initialize, which builds
 * the ad from config.SplashUnitId, subscribes the handlers and starts the first load. The ad, the
 * record (price and session) and the pending close callback are shared by all methods. A
 * successful load stores the bid price. A failed load retries with a growing delay. A dismissal or
 * show error releases the caller's callback and starts the next load.
 */
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;
using BigoAds.Scripts.Api;
using BigoAds.Scripts.Common;
using Constant = BigoAds.Scripts.Api.Constant;
using Strings;

namespace AdSdk
{
    public class SplashAd : IPaymentCanceller, IPaymentGateway
    {
        private static readonly string NetworkName = StringTable._8h3bcnU();

        public Action OnAdLoaded;

        public Action OnAdLoadFailed;

        public Action OnAdClicked;

        public Action OnAdShown;

        public Action OnAdShowFailed;

        public Action OnAdClosed;

        private DisplayRecord config;

        /// <summary>
        /// Holds the caller's callback while an ad is on screen. It is invoked once, by dismissal,
        /// show error or an unavailable show, and then cleared.
        /// </summary>
        private Action closeCallback;

        private BigoSplashAd splashAd;

        /// <summary>
        /// Counts consecutive load failures to size the retry delay. It is reset to zero on a
        /// successful load.
        /// </summary>
        private int retryAttempt;

        /// <summary>
        /// Carries the current price in Amount and the session id in Author. Most handlers read it,
        /// so it must exist before any ad event fires.
        /// </summary>
        private TextRecord record;

        private string placement;

        /// <summary>
        /// Regenerated on each LoadAd so that all events for one load share an id.
        /// </summary>
        private string sessionId;

        /// <summary>
        /// Despite its name, this shows the ad when one is loaded. The callback is stored first so
        /// that OnDismissed or OnShowError can fire it later.
        /// </summary>
        public void Cancel(Action onClosed)
        {
            closeCallback = onClosed;
            if (IsAvailable())
            {
                EventReporter.SendShortEvent(record.Notes, placement, sessionId, record.Amount.ToString(CultureInfo.InvariantCulture));
                ((BigoBaseAd<BigoSplashRequest>)splashAd).Show();
            }
            else
            {
                // With nothing to show, a reload starts and the caller's callback runs immediately
                // instead of waiting for a dismissal that will never come.
                LoadAd();
                closeCallback?.Invoke();
                closeCallback = null;
                EventReporter.SendSettingsEvent(record.Notes, placement, sessionId, StringTable.GetString46());
            }
        }

        /// <summary>
        /// Notifies listeners and releases the stored callback before reloading, so the next ad is
        /// prepared as soon as this one closes.
        /// </summary>
        private void OnDismissed()
        {
            DebugLogger.LogInfoPortion(StringTable.puIt9QOd());
            OnAdClosed?.Invoke();
            closeCallback?.Invoke();
            closeCallback = null;
            sessionId = StringTable.GetString10();
            record.Author = sessionId;
            LoadAd();
        }

        public void Configure(DisplayRecord a)
        {
            DebugLogger.LogInfoPortion(StringTable.SMyKrw5i() + a.Summarize());
            config = a;
        }

        private void OnShowed()
        {
            DebugLogger.LogInfoPortion(StringTable.RnAgZpjL());
            OnAdShown?.Invoke();
            EventReporter.SendMissionEventB(record.Notes, placement, sessionId, NetworkName, config.SplashUnitId, record.Amount.ToString(CultureInfo.InvariantCulture), record.Summary, record.Category, StringTable.GetString10());
            AnalyticsReporter.TrackRevenue(record.Notes, placement, sessionId, NetworkName, config.SplashUnitId, record.Amount, record.Summary, record.Category, StringTable.GetString10());
            BigoAdsManager.LogRewardShowCountAlt();
        }

        public void Initialize()
        {
            DebugLogger.LogInfoPortion(StringTable.zj1vRqv6());
            record = CreateRecord();
            // Needs config set by Configure. The handlers are attached before LoadAd so that the
            // first load's result is caught.
            splashAd = new BigoSplashAd(config.SplashUnitId);
            ((BigoBaseAd<BigoSplashRequest>)splashAd).OnLoad += OnLoaded;
            ((BigoBaseAd<BigoSplashRequest>)splashAd).OnLoadFailed += OnLoadFailedHandler;
            ((BigoBaseAd<BigoSplashRequest>)splashAd).OnAdShowed += OnShowed;
            ((BigoBaseAd<BigoSplashRequest>)splashAd).OnAdError += OnShowError;
            ((BigoBaseAd<BigoSplashRequest>)splashAd).OnAdDismissed += OnDismissed;
            ((BigoBaseAd<BigoSplashRequest>)splashAd).OnAdClicked += OnClicked;
            LoadAd();
        }

        /// <summary>
        /// Used by Initialize and, before then, by GetStatus. The null-conditional lets it build a
        /// record even if Configure has not run.
        /// </summary>
        private TextRecord CreateRecord()
        {
            return new TextRecord(NetworkName)
            {
                Title = config?.SplashUnitId,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.CategoryKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
        }

        private IEnumerator ReloadAfterDelay(float delay)
        {
            yield return new WaitForSeconds(delay);
            LoadAd();
        }

        /// <summary>
        /// Records the placement used in every later event, then shows through Cancel.
        /// </summary>
        public void Refund(string placementName, Action onClosed)
        {
            placement = placementName;
            Cancel(onClosed);
        }

        private void OnLoaded()
        {
            UpdatePrice();
            OnAdLoaded?.Invoke();
            // A success ends any backoff, so the next failure waits 2 seconds again.
            retryAttempt = 0;
            DebugLogger.LogInfoPortion(string.Format(StringTable.yO7f9YRh(), GetReference(), record.Title, record.Amount));
            EventReporter.SendDetailedEventB(record.Notes, placement, sessionId, NetworkName, record.Amount.ToString(CultureInfo.InvariantCulture), config.SplashUnitId, record.Summary, record.Category, StringTable.GetString10());
        }

        public TextRecord GetStatus()
        {
            if (record != null)
            {
                return record;
            }
            return CreateRecord();
        }

        public void RegisterListener(Measurement a)
        {
            BigoBaseAd<BigoSplashRequest>.BigoAdBid bigoAdBid = ((BigoBaseAd<BigoSplashRequest>)splashAd).GetBid();
            if (bigoAdBid != null)
            {
                DebugLogger.LogInfoPortion(string.Format(StringTable.S9mBS2qA(), a.Offset, a.Note));
                // The amount is multiplied by 1000, reversing the division in UpdatePrice. For
                // example, an Offset of 0.0025 is reported as 2.5.
                bigoAdBid.notifyWin(a.Offset * 1000.0, StringTable.OCz6uept());
            }
        }

        public double GetAmount()
        {
            // Returns 0 when the manager reports the splash as not ready, or when this ad is not
            // loaded. This means a stale price is never offered.
            if (!BigoAdsManager.IsSplashReadyAlt())
            {
                DebugLogger.LogWarningReport(GetReference() + StringTable.GetString163());
                return 0.0;
            }
            if (record != null && IsAvailable())
            {
                return record.Amount;
            }
            return 0.0;
        }

        private void OnLoadFailedHandler(int a, string message)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.ii14_khQ(), record.Title, a, message));
            OnAdLoadFailed?.Invoke();
            retryAttempt++;
            // Uses the delay 2^min(6, attempts): the first failure waits 2s, the third waits 8s,
            // and the sixth and later each wait 64s.
            double delay = Math.Pow(2.0, Math.Min(6, retryAttempt));
            IEnumeratorTool.RegisterCoroutine6(ReloadAfterDelay((float)delay));
            EventReporter.SendDeckEvent(record.Notes, placement, sessionId, NetworkName, record.Amount.ToString(CultureInfo.InvariantCulture), string.Format(StringTable.cgp(), a, message), config.SplashUnitId, record.Summary, record.Category, StringTable.GetString10());
        }

        public string GetReference()
        {
            return StringTable.u6eCSdJl();
        }

        private void UpdatePrice()
        {
            BigoBaseAd<BigoSplashRequest>.BigoAdBid bigoAdBid = ((BigoBaseAd<BigoSplashRequest>)splashAd).GetBid();
            if (bigoAdBid != null)
            {
                // The bid price is divided by 1000. For example, a getPrice of 2500 gives an
                // Amount of 2.5. With no bid, the amount drops to 0, so GetAmount reports no
                // value.
                record.Amount = bigoAdBid.getPrice() / 1000.0;
                DebugLogger.LogInfoPortion(string.Format(StringTable.cWpCn55N(), bigoAdBid.getPrice(), record.Amount));
            }
            else
            {
                record.Amount = 0.0;
            }
        }

        /// <summary>
        /// Destroys the previous ad instance before loading a fresh request. Also called after each
        /// show, dismissal or failure, so that one load is kept pending.
        /// </summary>
        public void LoadAd()
        {
            ((BigoBaseAd<BigoSplashRequest>)splashAd)?.DestroyAd();
            BigoSplashRequest request = new BigoSplashRequest();
            ((BigoBaseAd<BigoSplashRequest>)splashAd)?.Load(request);
            sessionId = SessionUtility.GenerateGuidA();
            record.Author = sessionId;
            EventReporter.SendSeasonEvent(record.Notes, placement, sessionId, record.Summary, record.Title, record.Category, record.Header, StringTable.GetString10());
        }

        private void OnShowError(int code, string message)
        {
            DebugLogger.LogInfoPortion(string.Format(StringTable.noObHTrZ(), code, message));
            OnAdShowFailed?.Invoke();
            EventReporter.SendDetailedEventC(record.Notes, placement, sessionId, string.Format(StringTable.cgp(), code, message), NetworkName, config.SplashUnitId, record.Amount.ToString(CultureInfo.InvariantCulture), record.Summary, record.Category, StringTable.GetString10());
            // Releases the caller just as a dismissal would, so a failed show does not leave them
            // waiting, then starts a new load.
            closeCallback?.Invoke();
            closeCallback = null;
            LoadAd();
        }

        private void OnClicked()
        {
            DebugLogger.LogInfoPortion(StringTable.s0cO9a9L());
            OnAdClicked?.Invoke();
            EventReporter.SendVideoEventB(record.Notes, placement, sessionId, NetworkName, config.SplashUnitId, record.Amount.ToString(CultureInfo.InvariantCulture), record.Summary);
        }

        public void UnregisterListener(Measurement measurement)
        {
            BigoBaseAd<BigoSplashRequest>.BigoAdBid bigoAdBid = ((BigoBaseAd<BigoSplashRequest>)splashAd).GetBid();
            if (bigoAdBid != null)
            {
                DebugLogger.LogInfoPortion(string.Format(StringTable.FegJSKMN(), measurement.Value, measurement.Unit));
                // Reports a loss on the same ×1000 scale as notifyWin, with the reason that
                // another bid was higher.
                bigoAdBid.notifyLoss(measurement.Value * 1000.0, StringTable.OCz6uept(), Constant.BGAdLossReason.LowerThanHighestPrice);
            }
        }

        public bool IsAvailable()
        {
            if (splashAd == null)
            {
                DebugLogger.LogErrorText(StringTable.D6q3r5xm());
                return false;
            }
            // A null ad means Initialize has not run, which is logged as an error and treated as
            // unavailable.
            return ((BigoBaseAd<BigoSplashRequest>)splashAd).IsLoaded();
        }

        public void Reset()
        {
            // Shows the ad if loaded with no close callback, otherwise reloads.
            Cancel(null);
        }
    }
}
