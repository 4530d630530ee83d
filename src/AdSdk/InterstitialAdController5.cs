/*
 * Wraps a third-party interstitial ad and reports each step of its life to analytics. Configure
 * must run before Initialize, which reads the ad config to build the record and the ad object and
 * starts the first load, sometimes after a delay; Open, LoadAd and the callbacks need that record
 * and ad object. The ad object is given this instance as its listener, so it calls OnLoaded,
 * OnLoadFailed, OnShow, OnClick, OnClosed and OnShowFailed here. ExecuteCommand and Close store a
 * placement and a close callback, then Open shows the ad if it is ready; otherwise it reloads and
 * runs the callback at once. The record, session id and close callback are shared by all of these
 * paths.
 */
using System;
using System.Collections;
using System.Globalization;
using Strings;
using UnityEngine;

namespace AdSdk; 

public class InterstitialAdController5 : IPaymentSession, IPaymentGateway, IKwaiAdListener
{
	public Action LoadSucceeded;

	public float DelaySeconds
	{
		get
		{
			return delaySeconds;
		}
		set
		{
			delaySeconds = value;
		}
	}

	public Action LoadFailed;

	public Action ShowStarted;

	public Action ShowFailed;

	public Action Closed;

	public Action Clicked;

	public Action<string, double> PriceReceived;

	private static string AdSourceName = StringTable.GetString866();

	private KwaiInterAd interstitialAd;

	private Action closeCallback;

	private DisplayRecord adConfig;

	private int retryCount;

	private TextRecord record;

	private string placement;

	private string sessionId;

	private bool initialized;

	private float delaySeconds;

	/// <summary>
	/// Returns 0 when the daily limit check fails or before Initialize has made the record;
	/// otherwise it returns the price last set by OnLoaded.
	/// </summary>
	public double GetAmount()
	{
		if (!NetworkState.IsWithinDailyLimit())
		{
			DebugLogger.LogWarningReport(GetReference() + StringTable.npokL0_6());
			return 0.0;
		}
		if (record != null)
		{
			return record.Amount;
		}
		return 0.0;
	}

	private void LoadAd()
	{
		// Clears the old price so a stale amount is not reported; it stays 0 if OnLoaded cannot
		// parse the next price.
		record.Amount = 0.0;
		interstitialAd.Load(StringTable.KmWch0Ns());
		// Each load gets a new session id, copied into record.Author, so the events for this load
		// share one id.
		sessionId = SessionUtility.GenerateGuidA();
		record.Author = sessionId;
		EventReporter.SendSeasonEvent(record.Notes, placement, sessionId, record.Summary, record.Title, record.Category, record.Header, StringTable.GetString10());
		DebugLogger.LogInfoPortion(GetReference() + StringTable.CO2L1TMK() + record.Title);
	}

	public void OnClick()
	{
		DebugLogger.LogInfoPortion(StringTable.tc9GzKZf());
		Clicked?.Invoke();
		EventReporter.SendVideoEventB(record.Notes, placement, sessionId, AdSourceName, adConfig.InterstitialUnitId, record.Amount.ToString(CultureInfo.InvariantCulture), record.Summary);
	}

	public void OnShow()
	{
		DebugLogger.LogInfoPortion(StringTable.NCwZg81g());
		ShowStarted?.Invoke();
		EventReporter.SendMissionEventB(record.Notes, placement, sessionId, AdSourceName, adConfig.InterstitialUnitId, record.Amount.ToString(CultureInfo.InvariantCulture), record.Summary, record.Category, StringTable.GetString10());
		AnalyticsReporter.TrackRevenue(record.Notes, placement, sessionId, AdSourceName, adConfig.InterstitialUnitId, record.Amount, record.Summary, record.Category, StringTable.GetString10());
		NetworkState.RecordAdShown();
	}

	private TextRecord CreateRecord()
	{
		return new TextRecord(AdSourceName)
		{
			Title = adConfig.InterstitialUnitId,
			Summary = EventReporter.UserKeys.DeviceKey.ToString(),
			Notes = EventReporter.EventKeys.LabelKey.ToString(),
			Category = EventReporter.AppKeys.RegionKey
		};
	}

	public void ExecuteCommand(string placementName, Action onClosed)
	{
		placement = placementName;
		Close(onClosed);
	}

	public string GetReference()
	{
		return StringTable.g2RUAD3A();
	}

	public bool IsAvailable()
	{
		DebugLogger.LogInfoPortion(string.Format(StringTable.cma(), (interstitialAd != null && interstitialAd.IsReady()).ToString()));
		return interstitialAd != null && interstitialAd.IsReady();
	}

	public TextRecord GetStatus()
	{
		// Before Initialize this builds a new record on each call and does not keep it.
		return record ?? CreateRecord();
	}

	public void Open()
	{
		if (IsAvailable())
		{
			DebugLogger.LogInfoPortion(StringTable.J78ICQgf());
			interstitialAd.Show();
		}
		else
		{
			DebugLogger.LogInfoPortion(StringTable.cln());
			LoadAd();
			EventReporter.SendSettingsEvent(record.Notes, placement, sessionId, StringTable.GetString46());
			// The field is cleared before the callback runs, so a callback that calls Close again
			// keeps the new callback it stored.
			Action callback = closeCallback;
			closeCallback = null;
			callback?.Invoke();
		}
	}

	/// <summary>
	/// The callback runs either at once inside Open, when no ad is ready, or later from OnClosed or
	/// OnShowFailed.
	/// </summary>
	public void Close(Action onClosed)
	{
		closeCallback = onClosed;
		Open();
	}

	private IEnumerator RetryLoadAfter(float delay)
	{
		yield return new WaitForSeconds(delay);
		DebugLogger.LogInfoPortion(StringTable.w7lMzarm());
		LoadAd();
	}

	public void OnLoadFailed(string unitId, int code, string msg)
	{
		DebugLogger.LogInfoPortion(string.Format(StringTable.Ns4pQxLe(), record.Title, code, msg));
		LoadFailed?.Invoke();
		// The retry delay doubles with each failure in a row and is capped at 2^6: the first
		// failure waits 2 s, the second 4 s, and the sixth and later 64 s. OnLoaded resets the
		// count.
		retryCount++;
		double a = Math.Pow(2.0, Math.Min(6, retryCount));
		IEnumeratorTool.RegisterCoroutine6(RetryLoadAfter((float)a));
		EventReporter.SendDeckEvent(record.Notes, placement, sessionId, AdSourceName, record.Amount.ToString(CultureInfo.InvariantCulture), string.Format(StringTable.cgp(), code, msg), adConfig.InterstitialUnitId, record.Summary, record.Category, StringTable.GetString10());
	}

	public void OnLoaded(string unitId, string price)
	{
		if (double.TryParse(price, NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
		{
			// The price is divided by 1000, so "2.5" stores 0.0025. PriceReceived gets the
			// unscaled value.
			record.Amount = result / 1000.0;
			PriceReceived?.Invoke(record.Title, result);
		}
		else
		{
			DebugLogger.LogInfoPortion(StringTable.Rpja0MDy());
		}
		LoadSucceeded?.Invoke();
		retryCount = 0;
		DebugLogger.LogInfoPortion(string.Format(StringTable.clt(), record.Title, price, record.Amount));
		EventReporter.SendDetailedEventB(record.Notes, placement, sessionId, AdSourceName, record.Amount.ToString(CultureInfo.InvariantCulture), adConfig.InterstitialUnitId, record.Summary, record.Category, StringTable.GetString10());
	}

	public void Configure(DisplayRecord config)
	{
		DebugLogger.LogInfoPortion(StringTable.bwLizI3L() + config.Summarize());
		adConfig = config;
	}

	public void RegisterListener(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.clz());
		// Multiplies by 1000, the inverse of the division in OnLoaded. The win path reads Offset
		// and the loss path reads Value.
		interstitialAd.NotifyWin((measurement.Offset * 1000.0).ToString(CultureInfo.InvariantCulture));
	}

	public void UnregisterListener(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.hmf6z3qU());
		interstitialAd.NotifyLoss((measurement.Value * 1000.0).ToString(CultureInfo.InvariantCulture));
	}

	public void OnReward()
	{
		DebugLogger.LogInfoPortion(StringTable.rrCx2zWN());
	}

	public void Initialize()
	{
		// Only the first call has any effect; later calls do nothing.
		if (!initialized)
		{
			initialized = true;
			DebugLogger.LogInfoPortion(StringTable._0hGcY1g());
			record = CreateRecord();
			DebugLogger.LogInfoPortion(StringTable.OqdbVXPY() + AdSourceName + StringTable.AKYaWrN0() + record.Header);
			interstitialAd = new KwaiInterAd(adConfig.InterstitialUnitId, this);
			if (DelaySeconds > 0f)
			{
				IEnumeratorTool.InvokeAfterDelay2(DelaySeconds, LoadAd);
			}
			else
			{
				LoadAd();
			}
		}
	}

	public void OnClosed()
	{
		DebugLogger.LogInfoPortion(StringTable.mxZz_Iqp());
		Closed?.Invoke();
		// The callback runs once and is then cleared, so a later close does not call it again.
		closeCallback?.Invoke();
		closeCallback = null;
		sessionId = StringTable.GetString10();
		record.Author = sessionId;
		// Starts the load for the next show; LoadAd replaces the session id set just above.
		LoadAd();
	}

	public void OnShowFailed(int code, string msg)
	{
		DebugLogger.LogInfoPortion(string.Format(StringTable.egiBGxzi(), code, msg));
		ShowFailed?.Invoke();
		EventReporter.SendDetailedEventC(record.Notes, placement, sessionId, string.Format(StringTable.cgp(), code, msg), AdSourceName, adConfig.InterstitialUnitId, record.Amount.ToString(CultureInfo.InvariantCulture), record.Summary, record.Category, StringTable.GetString10());
		// On a show failure the caller gets its callback the same way as when no ad was ready, and
		// then a new load starts.
		Action callback = closeCallback;
		closeCallback = null;
		callback?.Invoke();
		LoadAd();
	}
}
