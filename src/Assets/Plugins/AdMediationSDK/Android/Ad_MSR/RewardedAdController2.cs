/*
 * Wraps one Bigo rewarded ad unit behind the IPaymentProcessor and IPaymentGateway interfaces.
 * Configure supplies the unit id, Initialize builds the ad and subscribes its callbacks, and
 * LoadAdAndRetry requests a fill. ProcessPayment or RequestAuthorization shows a loaded ad. The
 * SDK callbacks then drive the public Action events, the one-shot show and close callbacks, and
 * event reporting. A failed load or a dismissal always queues another load, and adInfo carries the
 * price, unit id and current request id used by every report.
 */
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;
using BigoAds.Scripts.Api;
using BigoAds.Scripts.Api.Constant;
using Strings;

namespace AdSdk
{
	public class RewardedAdController2 : IPaymentProcessor, IPaymentGateway
	{
		private static readonly string NetworkName = StringTable.AdNetworkName();

		public Action OnReady;

		public Action OnRetry;

		public Action OnShown;

		public Action OnError;

		public Action OnCompleted;

		public Action OnRewarded;

		public Action OnDismissed;

		private BigoRewardedAd rewardedAd;

		private DisplayRecord displayRecord;

		private Action<bool> showCallback;

		private Action closeCallback;

		/// <summary>
		/// Count of consecutive failed loads. HandleAdLoadFailed uses it for the backoff delay, and
		/// HandleAdLoaded resets it to zero.
		/// </summary>
		private int retryAttempt;

		private TextRecord adInfo;

		private string placement;

		/// <summary>
		/// Id of the current load attempt, copied into adInfo.Author so show, click and reward
		/// reports can be matched to the load they came from.
		/// </summary>
		private string requestId;

		/// <summary>
		/// Seconds that Initialize waits before the first load; zero or less loads at once.
		/// </summary>
		private float retryDelay;

		public float RetryDelay
		{
			get
			{
				return retryDelay;
			}
			set
			{
				retryDelay = value;
			}
		}

		public void Configure(DisplayRecord record)
		{
			DebugLogger.LogInfoPortion(StringTable.ConfigureLogPrefix() + record.Summarize());
			displayRecord = record;
		}

		/// <summary>
		/// Requires Configure first, because it dereferences displayRecord for the unit id.
		/// Handlers are subscribed before any load starts, so no SDK callback is missed.
		/// </summary>
		public void Initialize()
		{
			DebugLogger.LogInfoPortion(StringTable.InitializeLogText());
			adInfo = CreateAdInfo();
			rewardedAd = new BigoRewardedAd(displayRecord.RewardedUnitId);
			rewardedAd.OnLoad += HandleAdLoaded;
			rewardedAd.OnLoadFailed += HandleAdLoadFailed;
			rewardedAd.OnUserEarnedReward += HandleRewardEarned;
			rewardedAd.OnAdShowed += HandleAdShowed;
			rewardedAd.OnAdError += HandleAdError;
			rewardedAd.OnAdDismissed += HandleAdDismissed;
			rewardedAd.OnAdClicked += HandleAdClicked;
			if (RetryDelay > 0f)
			{
				IEnumeratorTool.InvokeAfterDelay2(RetryDelay, LoadAdAndRetry);
			}
			else
			{
				LoadAdAndRetry();
			}
		}

		public void LoadAdAndRetry()
		{
			if (rewardedAd != null)
			{
				rewardedAd.DestroyAd();
			}
			rewardedAd?.Load(new BigoRewardedRequest());
			// A fresh id is made for every load attempt, including backoff retries, reloads after
			// dismissal, and reloads started when a show finds nothing ready.
			requestId = SessionUtility.GenerateGuidA();
			adInfo.Author = requestId;
			EventReporter.SendSeasonEvent(adInfo.Notes, placement, requestId, adInfo.Summary, adInfo.Title, adInfo.Category, adInfo.Header, StringTable.GetString10());
		}

		public bool IsAvailable()
		{
			if (rewardedAd == null)
			{
				DebugLogger.LogErrorText(StringTable.AdMissingLogText());
				return false;
			}
			return rewardedAd.IsLoaded();
		}

		public void Connect()
		{
			RequestAuthorization(null);
		}

		/// <summary>
		/// Stores the placement and close callback before showing, so the later SDK callbacks
		/// report under this placement and call this close handler.
		/// </summary>
		public void ProcessPayment(string placementName, Action<bool> callback, Action onClosed)
		{
			placement = placementName;
			closeCallback = onClosed;
			RequestAuthorization(callback);
		}

		/// <summary>
		/// showCallback receives one result. It gets false at once when nothing is loaded, after a
		/// reload is started. Otherwise it gets true from HandleRewardEarned, or false from
		/// HandleAdError or HandleAdDismissed, whichever runs first, since each clears it after
		/// calling.
		/// </summary>
		public void RequestAuthorization(Action<bool> callback)
		{
			showCallback = callback;
			if (IsAvailable())
			{
				DebugLogger.LogInfoPortion(StringTable.ShowingLogText());
				EventReporter.SendShortEvent(adInfo.Notes, placement, requestId, adInfo.Amount.ToString(CultureInfo.InvariantCulture));
				rewardedAd.Show();
			}
			else
			{
				DebugLogger.LogInfoPortion(StringTable.NotReadyLogText());
				LoadAdAndRetry();
				showCallback?.Invoke(false);
				showCallback = null;
				EventReporter.SendSettingsEvent(adInfo.Notes, placement, requestId, StringTable.GetString46());
			}
		}

		/// <summary>
		/// Returns the loaded ad's price as stored by UpdatePrice. It returns 0 when the manager
		/// check fails, adInfo is not built yet, or no ad is loaded.
		/// </summary>
		public double GetAmount()
		{
			if (!BigoAdsManager.IsSplashReadyAlt())
			{
				DebugLogger.LogWarningReport(GetReference() + StringTable.NotInitializedSuffix());
				return 0.0;
			}
			if (adInfo != null && IsAvailable())
			{
				return adInfo.Amount;
			}
			return 0.0;
		}

		public TextRecord GetStatus()
		{
			if (adInfo != null)
			{
				return adInfo;
			}
			return CreateAdInfo();
		}

		public string GetReference()
		{
			return StringTable.GetPlacementName2();
		}

		/// <summary>
		/// Requires Initialize to have run, since rewardedAd is used without a null check. The
		/// price is multiplied by 1000, reversing the division in UpdatePrice, so 2.5 is sent as
		/// 2500.
		/// </summary>
		public void RegisterListener(Measurement measurement)
		{
			BigoRewardedAd.BigoAdBid bid = rewardedAd.GetBid();
			if (bid != null)
			{
				DebugLogger.LogInfoPortion(string.Format(StringTable.BidWinLogFormat(), measurement.Offset, measurement.Note));
				bid.notifyWin(measurement.Offset * 1000.0, StringTable.BidderName());
			}
		}

		/// <summary>
		/// Does nothing when the SDK holds no bid. Otherwise it reports the loss with the value
		/// scaled by 1000, as in RegisterListener.
		/// </summary>
		public void UnregisterListener(Measurement measurement)
		{
			BigoRewardedAd.BigoAdBid bid = rewardedAd.GetBid();
			if (bid != null)
			{
				DebugLogger.LogInfoPortion(string.Format(StringTable.BidLossLogFormat(), measurement.Value, measurement.Unit));
				bid.notifyLoss(measurement.Value * 1000.0, StringTable.BidderName(), BGAdLossReason.LOWER_THAN_HIGHEST_PRICE);
			}
		}

		private void HandleAdLoaded()
		{
			UpdatePrice();
			OnReady?.Invoke();
			retryAttempt = 0;
			DebugLogger.LogInfoPortion(string.Format(StringTable.LoadedLogFormat(), GetReference(), adInfo.Title, adInfo.Amount));
			EventReporter.SendDetailedEventB(adInfo.Notes, placement, requestId, NetworkName, adInfo.Amount.ToString(CultureInfo.InvariantCulture), displayRecord.RewardedUnitId, adInfo.Summary, adInfo.Category, StringTable.GetString10());
		}

		private void HandleAdLoadFailed(int code, string message)
		{
			DebugLogger.LogInfoPortion(string.Format(StringTable.LoadFailedLogFormat(), adInfo.Title, code, message));
			OnRetry?.Invoke();
			retryAttempt++;
			// The delay doubles per failure and caps at 2^6. Attempts 1, 2 and 3 wait 2, 4 and 8
			// seconds, and attempt 7 or later waits 64 seconds.
			double num = Math.Pow(2.0, Math.Min(6, retryAttempt));
			IEnumeratorTool.RegisterCoroutine6(ReloadAfterDelay((float)num));
			EventReporter.SendDeckEvent(adInfo.Notes, placement, requestId, NetworkName, adInfo.Amount.ToString(CultureInfo.InvariantCulture), string.Format(StringTable.ErrorDetailFormat(), code, message), displayRecord.RewardedUnitId, adInfo.Summary, adInfo.Category, StringTable.GetString10());
		}

		private void HandleRewardEarned()
		{
			DebugLogger.LogInfoPortion(StringTable.RewardedLogText());
			OnDismissed?.Invoke();
			// Reporting true here and clearing the callback means the false sent by a later
			// dismissal never reaches the caller.
			showCallback?.Invoke(true);
			showCallback = null;
			EventReporter.ObserveEventB(adInfo.Notes, placement, requestId, NetworkName, displayRecord.RewardedUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture));
		}

		private void HandleAdShowed()
		{
			DebugLogger.LogInfoPortion(StringTable.ShownLogText());
			OnShown?.Invoke();
			EventReporter.SendMissionEventB(adInfo.Notes, placement, requestId, NetworkName, displayRecord.RewardedUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adInfo.Summary, adInfo.Category, StringTable.GetString10());
			AnalyticsReporter.TrackRevenue(adInfo.Notes, placement, requestId, NetworkName, displayRecord.RewardedUnitId, adInfo.Amount, adInfo.Summary, adInfo.Category, StringTable.GetString10());
			BigoAdsManager.LogRewardShowCountAlt();
		}

		private void HandleAdError(int code, string message)
		{
			DebugLogger.LogInfoPortion(string.Format(StringTable.ShowErrorLogFormat(), code, message));
			OnError?.Invoke();
			showCallback?.Invoke(false);
			showCallback = null;
			EventReporter.SendDetailedEventC(adInfo.Notes, placement, requestId, string.Format(StringTable.ErrorDetailFormat(), code, message), NetworkName, displayRecord.RewardedUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adInfo.Summary, adInfo.Category, StringTable.GetString10());
		}

		private void HandleAdDismissed()
		{
			DebugLogger.LogInfoPortion(StringTable.DismissedLogText());
			OnCompleted?.Invoke();
			// The close callback runs before the show callback. If the reward was already earned,
			// showCallback is null and no false is sent.
			closeCallback?.Invoke();
			closeCallback = null;
			showCallback?.Invoke(false);
			showCallback = null;
			requestId = StringTable.GetString10();
			adInfo.Author = requestId;
			// Starts the next load right away, so an ad can be ready for the following request.
			LoadAdAndRetry();
		}

		private void HandleAdClicked()
		{
			DebugLogger.LogInfoPortion(StringTable.ClickedLogText());
			OnRewarded?.Invoke();
			EventReporter.SendVideoEventB(adInfo.Notes, placement, requestId, NetworkName, displayRecord.RewardedUnitId, adInfo.Amount.ToString(CultureInfo.InvariantCulture), adInfo.Summary);
		}

		private void UpdatePrice()
		{
			BigoRewardedAd.BigoAdBid bid = rewardedAd.GetBid();
			if (bid != null)
			{
				// The bid price is divided by 1000, so 2500 becomes 2.5. With no bid, 0 is stored
				// so an earlier price is not kept.
				adInfo.Amount = bid.getPrice() / 1000.0;
				DebugLogger.LogInfoPortion(string.Format(StringTable.PriceLogFormat(), bid.getPrice(), adInfo.Amount));
			}
			else
			{
				adInfo.Amount = 0.0;
			}
		}

		private IEnumerator ReloadAfterDelay(float delay)
		{
			yield return new WaitForSeconds(delay);
			LoadAdAndRetry();
		}

		/// <summary>
		/// Uses displayRecord?. so GetStatus can build a record before Configure runs; Title is
		/// then null.
		/// </summary>
		private TextRecord CreateAdInfo()
		{
			return new TextRecord(NetworkName)
			{
				Title = displayRecord?.RewardedUnitId,
				Summary = EventReporter.UserKeys.DeviceKey.ToString(),
				Notes = EventReporter.EventKeys.ActionKey.ToString(),
				Category = EventReporter.AppKeys.RegionKey
			};
		}
	}
}
