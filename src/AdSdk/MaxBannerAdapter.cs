/*
 * Wraps the MaxSdk banner API for one ad unit held in a DisplayRecord. One of the record-taking
 * methods (Initialize, Attach, Start, AttachAdUnit, BindAdUnit, Configure) must run first: it
 * stores the record and subscribes private handlers to the MaxSdkCallbacks.Banner events. Those
 * handlers keep isLoaded current and raise the public Action fields. The show methods create,
 * prepare and show the banner by the record's BannerUnitId and set a fresh bannerToken, while the
 * destroy, reload and enable/disable methods act on the same unit id. Many getters and Log methods
 * only return a StringTable text or a fixed number, or write a log line.
 */
using System;
using Strings;
using UnityEngine;
namespace AdSdk;
public class MaxBannerAdapter:IPaymentNotifier, IPaymentGateway
{
	/// <summary>
	/// Raised by OnBannerLoaded after isLoaded is set to true, so a subscriber that queries
	/// IsAdLoaded sees true; the null-conditional call makes having no subscriber harmless.
	/// </summary>
	public Action Loaded;
	public Action LoadFailed;
	public Action Expanded;
	public Action Collapsed;
	public Action Clicked;
	/// <summary>
	/// Null until a record-taking method runs; its BannerUnitId keys every MaxSdk call, and only
	/// the show methods check it for null before using it, so the other SDK-calling methods throw
	/// NullReferenceException when called first.
	/// </summary>
	private DisplayRecord adUnitRecord;
	/// <summary>
	/// Set to true only in OnBannerLoaded; set to false by OnBannerLoadFailed and by every
	/// destroy-style method, so it tracks the last load callback or destroy, not whether the banner
	/// is enabled.
	/// </summary>
	private bool isLoaded;
	/// <summary>
	/// Read by the show methods: while it is false they take the create-and-prepare branch before
	/// showing.
	/// </summary>
	private bool isCreated;
	/// <summary>
	/// Holds null, the string field default, until a show method passes its unit-id check and takes
	/// the create branch, which replaces it with a new SessionUtility.GenerateGuidA value.
	/// </summary>
	private string bannerToken;

	/// <summary>
	/// Returns a fixed constant that does not depend on any adapter state; the other double getters
	/// below work the same way.
	/// </summary>
	public double GetPriority()
	{
		return 1574.0;
	}
	public string GetNetworkVersion()
	{
		return StringTable.VersionText();
	}
	public void OnRevenueLogged(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.RevenueLoggedText());
	}
	public void Initialize(DisplayRecord record)
	{
		// record.Summarize() runs before anything is stored, so a null record throws here and
		// leaves adUnitRecord and the subscriptions unchanged.
		DebugLogger.LogInfoPortion(StringTable.AttachingText() + record.Summarize());
		this.adUnitRecord = record;
		// Event += does not skip a handler that is already subscribed, so each call to this method
		// or its five siblings adds another set of handlers, and every SDK event then runs each
		// handler and public Action once per call made.
		MaxSdkCallbacks.Banner.OnAdLoadedEvent += this.OnBannerLoaded;
		MaxSdkCallbacks.Banner.OnAdLoadFailedEvent += this.OnBannerLoadFailed;
		MaxSdkCallbacks.Banner.OnAdClickedEvent += this.OnBannerClicked;
		MaxSdkCallbacks.Banner.OnAdCollapsedEvent += this.OnBannerCollapsed;
		MaxSdkCallbacks.Banner.OnAdExpandedEvent += this.OnBannerExpanded;
		MaxSdkCallbacks.Banner.OnAdRevenuePaidEvent += this.OnBannerRevenuePaid;
	}
	public string GetSdkVersion()
	{
		return StringTable.SdkVersionText();
	}
	public string GetAdapterName()
	{
		return StringTable.AdapterNameText();
	}
	public string GetCreativeId()
	{
		return StringTable.CreativeIdText();
	}
	public void LogInitialized()
	{
		DebugLogger.LogInfoPortion(StringTable.InitializedText());
	}
	/// <summary>
	/// Enable and disable leave isLoaded untouched; SetBannerVisibility, ToggleShow, SetOpacity,
	/// SetBannerHidden, SetBannerEnabled, ToggleHidden, SetBannerShown, SetBannerActive,
	/// ToggleBanner and SetBannerState have the same body.
	/// </summary>
	public void SetVisible(bool enabled)
	{
		if (enabled)
		{
			MaxSdk.EnableBanner(adUnitRecord.BannerUnitId);
		}
		else
		{
			MaxSdk.DisableBanner(adUnitRecord.BannerUnitId);
		}
	}
	public void LogImpression(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.ImpressionText());
	}
	/// <summary>
	/// Only asks the SDK to reload; isLoaded changes later, when OnBannerLoaded or
	/// OnBannerLoadFailed fires.
	/// </summary>
	public void ReloadBanner()
	{
		MaxSdk.ReloadBanner(adUnitRecord.BannerUnitId);
		DebugLogger.LogInfoPortion(StringTable.ReloadingText() + adUnitRecord.BannerUnitId);
	}
	public void LogLoadStarted()
	{
		DebugLogger.LogInfoPortion(StringTable.LoadStartedText());
	}
	/// <summary>
	/// adUnitId is not compared with adUnitRecord.BannerUnitId, so a load event for any banner unit
	/// reported through these global callbacks sets isLoaded and raises Loaded.
	/// </summary>
	private void OnBannerLoaded(string adUnitId, MaxSdkBase.AdInfo adInfo)
	{
		this.isLoaded = true;
		this.Loaded?.Invoke();
		// adInfo is joined into the message through its ToString result.
		DebugLogger.LogInfoPortion(StringTable.LoadedPrefixText() + adUnitId + StringTable.InfoSeparatorText() + adInfo);
	}
	public MaxBannerAdapter()
	{
	}
	/// <summary>
	/// Collapse and expand events raise their actions but do not touch isLoaded.
	/// </summary>
	private void OnBannerCollapsed(string adUnitId, MaxSdkBase.AdInfo adInfo)
	{
		this.Collapsed?.Invoke();
		DebugLogger.LogInfoPortion(StringTable.CollapsedPrefixText() + adUnitId + StringTable.InfoSeparatorText() + adInfo);
	}
	public string GetReference()
	{
		return StringTable.ReferenceText();
	}
	/// <summary>
	/// Each call builds a new TextRecord from the same StringTable text, so callers never share an
	/// instance; CreateBidInfo and CreateBidTokenFresh do the same.
	/// </summary>
	public TextRecord GetStatus()
	{
		return new TextRecord(StringTable.StatusText());
	}
	/// <summary>
	/// Makes the same SDK reload call and writes the same log line as ReloadBanner; ReloadBannerNow
	/// and ReloadBannerAgain match it too.
	/// </summary>
	public void LoadBanner()
	{
		MaxSdk.ReloadBanner(adUnitRecord.BannerUnitId);
		DebugLogger.LogInfoPortion(StringTable.ReloadingText() + adUnitRecord.BannerUnitId);
	}
	public void Attach(DisplayRecord record)
	{
		DebugLogger.LogInfoPortion(StringTable.AttachingText() + record.Summarize());
		this.adUnitRecord = record;
		MaxSdkCallbacks.Banner.OnAdLoadedEvent += this.OnBannerLoaded;
		MaxSdkCallbacks.Banner.OnAdLoadFailedEvent += this.OnBannerLoadFailed;
		MaxSdkCallbacks.Banner.OnAdClickedEvent += this.OnBannerClicked;
		MaxSdkCallbacks.Banner.OnAdCollapsedEvent += this.OnBannerCollapsed;
		MaxSdkCallbacks.Banner.OnAdExpandedEvent += this.OnBannerExpanded;
		MaxSdkCallbacks.Banner.OnAdRevenuePaidEvent += this.OnBannerRevenuePaid;
	}
	/// <summary>
	/// Returns isLoaded. IsBannerLoaded, IsAdShown, IsAvailable, IsAdLoadedNow, IsBannerReady,
	/// IsBannerVisible and IsBannerActive return the same field.
	/// </summary>
	public bool IsAdLoaded()
	{
		return this.isLoaded;
	}
	public void LogDestroyed()
	{
		DebugLogger.LogInfoPortion(StringTable.DestroyedText());
	}
	/// <summary>
	/// Clears isLoaded at once instead of waiting for a callback, but leaves bannerToken and
	/// isCreated as they are; the other Destroy, Remove, Hide and Refresh methods differ from this
	/// only in the log prefix.
	/// </summary>
	public void DestroyBanner()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.DestroyingText() + adUnitRecord.BannerUnitId);
	}
	public void DestroyBannerAd()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.HidingText() + adUnitRecord.BannerUnitId);
	}
	/// <summary>
	/// Returns null until a show method has taken its create branch; GetAdToken, GetCurrentToken,
	/// GetTokenValue and GetStoredToken return the same field.
	/// </summary>
	public string GetToken()
	{
		return this.bannerToken;
	}
	public void RemoveBanner()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.DestroyingText() + adUnitRecord.BannerUnitId);
	}
	public void LogRevenueWarning(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.RevenueWarningText());
	}
	public void LogBannerShown(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.BannerShownText());
	}
	public void LogLoadFailed()
	{
		DebugLogger.LogInfoPortion(StringTable.LoadStartedText());
	}
	public void LogDisplayed()
	{
		DebugLogger.LogInfoPortion(StringTable.DisplayedText());
	}
	/// <summary>
	/// isLoaded is cleared before LoadFailed is raised so listeners see the not-loaded state;
	/// errorInfo is only logged and not passed on.
	/// </summary>
	private void OnBannerLoadFailed(string adUnitId, MaxSdkBase.ErrorInfo errorInfo)
	{
		this.isLoaded = false;
		this.LoadFailed?.Invoke();
		DebugLogger.LogInfoPortion(StringTable.LoadFailedPrefixText() + adUnitId + StringTable.InfoSeparatorText() + errorInfo);
	}
	public void SetBannerVisibility(bool enabled)
	{
		if (enabled)
		{
			MaxSdk.EnableBanner(adUnitRecord.BannerUnitId);
		}
		else
		{
			MaxSdk.DisableBanner(adUnitRecord.BannerUnitId);
		}
	}
	public void Start(DisplayRecord record)
	{
		DebugLogger.LogInfoPortion(StringTable.StartingText() + record.Summarize());
		this.adUnitRecord = record;
		MaxSdkCallbacks.Banner.OnAdLoadedEvent += this.OnBannerLoaded;
		MaxSdkCallbacks.Banner.OnAdLoadFailedEvent += this.OnBannerLoadFailed;
		MaxSdkCallbacks.Banner.OnAdClickedEvent += this.OnBannerClicked;
		MaxSdkCallbacks.Banner.OnAdCollapsedEvent += this.OnBannerCollapsed;
		MaxSdkCallbacks.Banner.OnAdExpandedEvent += this.OnBannerExpanded;
		MaxSdkCallbacks.Banner.OnAdRevenuePaidEvent += this.OnBannerRevenuePaid;
	}
	public void ToggleShow(bool enabled)
	{
		if (enabled)
		{
			MaxSdk.EnableBanner(adUnitRecord.BannerUnitId);
		}
		else
		{
			MaxSdk.DisableBanner(adUnitRecord.BannerUnitId);
		}
	}
	public void Initialize()
	{
		DebugLogger.LogInfoPortion(StringTable.DisplayedText());
	}
	public void LogCollapse(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.CollapseText());
	}
	public string GetAdToken()
	{
		return this.bannerToken;
	}
	public void HideBanner()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.HidingText() + adUnitRecord.BannerUnitId);
	}
	public string GetVersionString()
	{
		return StringTable.VersionText();
	}
	public void LogImpressionDetail(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.BannerShownText());
	}
	public string GetAdapterId()
	{
		return StringTable.GetString10();
	}
	public void RefreshBanner()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.RefreshingText() + adUnitRecord.BannerUnitId);
	}
	public void LogRefresh()
	{
		DebugLogger.LogInfoPortion(StringTable.InitializedText());
	}
	public void SetOpacity(bool enabled)
	{
		if (enabled)
		{
			MaxSdk.EnableBanner(adUnitRecord.BannerUnitId);
		}
		else
		{
			MaxSdk.DisableBanner(adUnitRecord.BannerUnitId);
		}
	}
	public void DestroyAndLog()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.DestroyAndLogText() + adUnitRecord.BannerUnitId);
	}
	/// <summary>
	/// A fixed negative constant, returned unchanged on every call.
	/// </summary>
	public double GetOffsetValue()
	{
		return -472.0;
	}
	public void LogStart()
	{
		DebugLogger.LogInfoPortion(StringTable.DestroyedText());
	}
	public string GetDisplayName()
	{
		return StringTable.AdapterNameText();
	}
	public string GetAdUnitId()
	{
		return StringTable.AdUnitIdText();
	}
	public string GetCurrentToken()
	{
		return this.bannerToken;
	}
	public void DestroyBannerSilent()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.DestroyingText() + adUnitRecord.BannerUnitId);
	}
	public bool IsBannerLoaded()
	{
		return this.isLoaded;
	}
	public void DestroyOnHide()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.DestroyingText() + adUnitRecord.BannerUnitId);
	}
	public void LogClose(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.CloseText());
	}
	public void SetBannerHidden(bool enabled)
	{
		if (enabled)
		{
			MaxSdk.EnableBanner(adUnitRecord.BannerUnitId);
		}
		else
		{
			MaxSdk.DisableBanner(adUnitRecord.BannerUnitId);
		}
	}
	public string GetAdSource()
	{
		return StringTable.CreativeIdText();
	}
	public string GetTokenValue()
	{
		return this.bannerToken;
	}
	public void DestroyBannerEnd()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.DestroyingText() + adUnitRecord.BannerUnitId);
	}
	public void LogBannerNote(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.RevenueWarningText());
	}
	public string GetAdapterVersionName()
	{
		return StringTable.SdkVersionText();
	}
	public TextRecord CreateBidInfo()
	{
		return new TextRecord(StringTable.StatusText());
	}
	public void LogRevenueEvent(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.RevenueLoggedText());
	}
	public void LogLoadTime(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.LoadTimeText());
	}
	public void LogAdUnitClosed()
	{
		DebugLogger.LogInfoPortion(StringTable.DestroyedText());
	}
	public void UnregisterListener(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.UnregisterText());
	}
	public void LogRevenueTracked()
	{
		DebugLogger.LogInfoPortion(StringTable.RevenueTrackedText());
	}
	public void LogSdkStart(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.CollapseText());
	}
	public void DestroyBannerCleanly()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.DestroyCleanlyText() + adUnitRecord.BannerUnitId);
	}
	public double GetScoreValue()
	{
		return 5964.0;
	}
	public void SetBannerEnabled(bool enabled)
	{
		if (enabled)
		{
			MaxSdk.EnableBanner(adUnitRecord.BannerUnitId);
		}
		else
		{
			MaxSdk.DisableBanner(adUnitRecord.BannerUnitId);
		}
	}
	/// <summary>
	/// Always zero; nothing in the adapter feeds it.
	/// </summary>
	public double GetAmount()
	{
		return 0.0;
	}
	public void LogSpend(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.SpendText());
	}
	public string GetAdapterType()
	{
		return StringTable.AdapterTypeText();
	}
	public bool IsAdShown()
	{
		return this.isLoaded;
	}
	/// <summary>
	/// Example: with adUnitRecord still null, the guard logs the missing-unit error and returns
	/// before any SDK call, so bannerToken stays null. With a record set, the create branch creates
	/// the banner at position, prepares it, sets a new token, and then the banner is shown.
	/// </summary>
	public void ShowBanner(MaxSdkBase.BannerPosition position)
	{
		if (!this.isCreated)
		{
			// The || short-circuits, so BannerUnitId is not read when the record is null; an empty
			// id is rejected the same way as a missing one.
			if (this.adUnitRecord == null || string.IsNullOrEmpty(this.adUnitRecord.BannerUnitId))
			{
				DebugLogger.LogErrorText(StringTable.MissingAdUnitText());
				return;
			}
			// position is passed to the SDK only on this create path; when the branch is skipped,
			// the argument only reaches the log line below.
			MaxSdk.CreateBanner(this.adUnitRecord.BannerUnitId, position);
			MaxSdk.PrepareBanner(this.adUnitRecord.BannerUnitId);
			// A new token is produced on each pass through this branch, so values read earlier
			// through the token getters can differ from the current one.
			this.bannerToken = SessionUtility.GenerateGuidA();
		}
		// Runs after the create branch or in place of it; this call has no unit-id check of its
		// own, so it relies on the guard above having run while isCreated is false.
		MaxSdk.ShowBanner(this.adUnitRecord.BannerUnitId);
		// string.Format turns the enum value into its member name.
		DebugLogger.LogInfoPortion(string.Format(StringTable.ShowingFormatText(), position));
	}
	public void LogPaidEvent(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.LoadTimeText());
	}
	public void LogRevenueDetail(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.BannerShownText());
	}
	public void LogLoadSuccess(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.ImpressionText());
	}
	public void LogPricingEvent(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.PricingText());
	}
	/// <summary>
	/// Delegates to ApplyBannerPosition with BottomCenter, so it runs the create-if-needed and show
	/// path at that position and does not unsubscribe any handler.
	/// </summary>
	public void Disconnect()
	{
		this.ApplyBannerPosition(MaxSdkBase.BannerPosition.BottomCenter);
	}
	public double GetFloorPrice()
	{
		return 4192.0;
	}
	public string GetCreativeType()
	{
		return StringTable.AdapterTypeText();
	}
	/// <summary>
	/// Only logs the revenue event; unlike the other handlers it raises no public Action and leaves
	/// isLoaded unchanged.
	/// </summary>
	private void OnBannerRevenuePaid(string adUnitId, MaxSdkBase.AdInfo adInfo)
	{
		DebugLogger.LogInfoPortion(StringTable.RevenuePaidPrefixText() + adUnitId + StringTable.InfoSeparatorText() + adInfo);
	}
	public void DestroyBannerFinal()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.HidingText() + adUnitRecord.BannerUnitId);
	}
	public string GetNetworkName()
	{
		return StringTable.NetworkNameText();
	}
	public string GetAdapterVersionLabel()
	{
		return StringTable.VersionText();
	}
	public TextRecord CreateBidTokenFresh()
	{
		return new TextRecord(StringTable.StatusText());
	}
	public void LogRevenueSummary(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.RevenueLoggedText());
	}
	public void ToggleHidden(bool enabled)
	{
		if (enabled)
		{
			MaxSdk.EnableBanner(adUnitRecord.BannerUnitId);
		}
		else
		{
			MaxSdk.DisableBanner(adUnitRecord.BannerUnitId);
		}
	}
	/// <summary>
	/// Same steps, guard and token handling as ShowBanner.
	/// </summary>
	public void ShowBannerAt(MaxSdkBase.BannerPosition position)
	{
		if (!this.isCreated)
		{
			if (this.adUnitRecord == null || string.IsNullOrEmpty(this.adUnitRecord.BannerUnitId))
			{
				DebugLogger.LogErrorText(StringTable.MissingAdUnitText());
				return;
			}
			MaxSdk.CreateBanner(this.adUnitRecord.BannerUnitId, position);
			MaxSdk.PrepareBanner(this.adUnitRecord.BannerUnitId);
			this.bannerToken = SessionUtility.GenerateGuidA();
		}
		MaxSdk.ShowBanner(this.adUnitRecord.BannerUnitId);
		DebugLogger.LogInfoPortion(string.Format(StringTable.ShowingFormatText(), position));
	}
	public void LogSecondary(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.ImpressionText());
	}
	public void AttachAdUnit(DisplayRecord record)
	{
		DebugLogger.LogInfoPortion(StringTable.AttachingText() + record.Summarize());
		this.adUnitRecord = record;
		MaxSdkCallbacks.Banner.OnAdLoadedEvent += this.OnBannerLoaded;
		MaxSdkCallbacks.Banner.OnAdLoadFailedEvent += this.OnBannerLoadFailed;
		MaxSdkCallbacks.Banner.OnAdClickedEvent += this.OnBannerClicked;
		MaxSdkCallbacks.Banner.OnAdCollapsedEvent += this.OnBannerCollapsed;
		MaxSdkCallbacks.Banner.OnAdExpandedEvent += this.OnBannerExpanded;
		MaxSdkCallbacks.Banner.OnAdRevenuePaidEvent += this.OnBannerRevenuePaid;
	}
	public string GetDefaultToken()
	{
		return StringTable.AdapterTypeText();
	}
	public void LogRevenueDebug(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.RevenueLoggedText());
	}
	public string GetPlacement()
	{
		return StringTable.AdUnitIdText();
	}
	public string GetAdDetail()
	{
		return StringTable.VersionText();
	}
	public bool IsAvailable()
	{
		return this.isLoaded;
	}
	public void LogDetail(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.UnregisterText());
	}
	public string GetCustomData()
	{
		return StringTable.VersionText();
	}
	public void LogTrace(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.PricingText());
	}
	public void LogSecond(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.RevenueWarningText());
	}
	/// <summary>
	/// Same steps, guard and token handling as ShowBanner.
	/// </summary>
	public void ShowBannerWithPosition(MaxSdkBase.BannerPosition position)
	{
		if (!this.isCreated)
		{
			if (this.adUnitRecord == null || string.IsNullOrEmpty(this.adUnitRecord.BannerUnitId))
			{
				DebugLogger.LogErrorText(StringTable.MissingAdUnitText());
				return;
			}
			MaxSdk.CreateBanner(this.adUnitRecord.BannerUnitId, position);
			MaxSdk.PrepareBanner(this.adUnitRecord.BannerUnitId);
			this.bannerToken = SessionUtility.GenerateGuidA();
		}
		MaxSdk.ShowBanner(this.adUnitRecord.BannerUnitId);
		DebugLogger.LogInfoPortion(string.Format(StringTable.ShowingFormatText(), position));
	}
	public bool IsAdLoadedNow()
	{
		return this.isLoaded;
	}
	public string GetNetworkCode()
	{
		return StringTable.AdapterNameText();
	}
	public string GetSignal()
	{
		return StringTable.CreativeIdText();
	}
	public string GetSignalValue()
	{
		return StringTable.CreativeIdText();
	}
	public void RegisterListener(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.CollapseText());
	}
	/// <summary>
	/// Raises Clicked before logging; like the other handlers, it does not filter on adUnitId.
	/// </summary>
	private void OnBannerClicked(string adUnitId, MaxSdkBase.AdInfo adInfo)
	{
		this.Clicked?.Invoke();
		DebugLogger.LogInfoPortion(StringTable.ClickedPrefixText() + adUnitId + StringTable.InfoSeparatorText() + adInfo);
	}
	public void SetBannerShown(bool enabled)
	{
		if (enabled)
		{
			MaxSdk.EnableBanner(adUnitRecord.BannerUnitId);
		}
		else
		{
			MaxSdk.DisableBanner(adUnitRecord.BannerUnitId);
		}
	}
	public string GetAdapterKey()
	{
		return StringTable.SdkVersionText();
	}
	public void LogRevenueNote(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.ImpressionText());
	}
	public void SetBannerActive(bool enabled)
	{
		if (enabled)
		{
			MaxSdk.EnableBanner(adUnitRecord.BannerUnitId);
		}
		else
		{
			MaxSdk.DisableBanner(adUnitRecord.BannerUnitId);
		}
	}
	public void LogRevenueTrace(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.SpendText());
	}
	public void LogReady()
	{
		DebugLogger.LogInfoPortion(StringTable.InitializedText());
	}
	public void ToggleBanner(bool enabled)
	{
		if (enabled)
		{
			MaxSdk.EnableBanner(adUnitRecord.BannerUnitId);
		}
		else
		{
			MaxSdk.DisableBanner(adUnitRecord.BannerUnitId);
		}
	}
	public void DestroyBannerLater()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.DestroyAndLogText() + adUnitRecord.BannerUnitId);
	}
	public string GetAdapterDescription()
	{
		return StringTable.AdapterTypeText();
	}
	public bool IsBannerReady()
	{
		return this.isLoaded;
	}
	public string GetAdapterDisplay()
	{
		return StringTable.NetworkNameText();
	}
	public void DestroyBannerSafe()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.DestroyAndLogText() + adUnitRecord.BannerUnitId);
	}
	public double GetDiscount()
	{
		return -3050.0;
	}
	public void DestroyBannerNow()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.HidingText() + adUnitRecord.BannerUnitId);
	}
	public void LogPaid(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.CloseText());
	}
	public void ReloadBannerNow()
	{
		MaxSdk.ReloadBanner(adUnitRecord.BannerUnitId);
		DebugLogger.LogInfoPortion(StringTable.ReloadingText() + adUnitRecord.BannerUnitId);
	}
	public void LogRevenueInfo(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.BannerShownText());
	}
	public void LogBidInfo(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.LoadTimeText());
	}
	public void LogRevenueRecord(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.SpendText());
	}
	public string GetStoredToken()
	{
		return this.bannerToken;
	}
	public string GetTrackingKey()
	{
		return StringTable.CreativeIdText();
	}
	/// <summary>
	/// Raises Expanded and logs the unit id with adInfo; isLoaded is not touched.
	/// </summary>
	private void OnBannerExpanded(string adUnitId, MaxSdkBase.AdInfo adInfo)
	{
		this.Expanded?.Invoke();
		DebugLogger.LogInfoPortion(StringTable.ExpandedPrefixText() + adUnitId + StringTable.InfoSeparatorText() + adInfo);
	}
	public void ReloadBannerAgain()
	{
		MaxSdk.ReloadBanner(adUnitRecord.BannerUnitId);
		DebugLogger.LogInfoPortion(StringTable.ReloadingText() + adUnitRecord.BannerUnitId);
	}
	public void LogImpressionRecord(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.PricingText());
	}
	public void LogImpressionNote(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.CloseText());
	}
	public bool IsBannerVisible()
	{
		return this.isLoaded;
	}
	public string GetSourceName()
	{
		return StringTable.NetworkNameText();
	}
	public string GetSourceId()
	{
		return StringTable.SdkVersionText();
	}
	/// <summary>
	/// Same storing and subscribing as Initialize(record), with the starting log prefix; calling it
	/// after another record-taking method replaces the record and adds further subscriptions.
	/// </summary>
	public void BindAdUnit(DisplayRecord record)
	{
		DebugLogger.LogInfoPortion(StringTable.StartingText() + record.Summarize());
		this.adUnitRecord = record;
		MaxSdkCallbacks.Banner.OnAdLoadedEvent += this.OnBannerLoaded;
		MaxSdkCallbacks.Banner.OnAdLoadFailedEvent += this.OnBannerLoadFailed;
		MaxSdkCallbacks.Banner.OnAdClickedEvent += this.OnBannerClicked;
		MaxSdkCallbacks.Banner.OnAdCollapsedEvent += this.OnBannerCollapsed;
		MaxSdkCallbacks.Banner.OnAdExpandedEvent += this.OnBannerExpanded;
		MaxSdkCallbacks.Banner.OnAdRevenuePaidEvent += this.OnBannerRevenuePaid;
	}
	public string GetBidSource()
	{
		return StringTable.AdapterNameText();
	}
	public void LogRevenueAlert(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.RevenueWarningText());
	}
	public void LogRevenueCaution(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.RevenueWarningText());
	}
	public void SetBannerState(bool enabled)
	{
		if (enabled)
		{
			MaxSdk.EnableBanner(adUnitRecord.BannerUnitId);
		}
		else
		{
			MaxSdk.DisableBanner(adUnitRecord.BannerUnitId);
		}
	}
	public void DestroyBannerQuiet()
	{
		MaxSdk.DestroyBanner(adUnitRecord.BannerUnitId);
		this.isLoaded = false;
		DebugLogger.LogInfoPortion(StringTable.DestroyAndLogText() + adUnitRecord.BannerUnitId);
	}
	public string GetCampaign()
	{
		return StringTable.SdkVersionText();
	}
	public void LogCampaign()
	{
		DebugLogger.LogInfoPortion(StringTable.DestroyedText());
	}
	public string GetCampaignLabel()
	{
		return StringTable.NetworkNameText();
	}
	public void LogCampaignNote(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.UnregisterText());
	}
	public bool IsBannerActive()
	{
		return this.isLoaded;
	}
	public void LogBidTrace(Measurement measurement)
	{
		DebugLogger.LogInfoPortion(StringTable.BannerShownText());
	}
	public string GetBidCode()
	{
		return StringTable.AdapterNameText();
	}
	/// <summary>
	/// Same body as BindAdUnit; the null-record throw and the duplicate-subscription rule described
	/// at Initialize apply here as well.
	/// </summary>
	public void Configure(DisplayRecord record)
	{
		DebugLogger.LogInfoPortion(StringTable.StartingText() + record.Summarize());
		this.adUnitRecord = record;
		MaxSdkCallbacks.Banner.OnAdLoadedEvent += this.OnBannerLoaded;
		MaxSdkCallbacks.Banner.OnAdLoadFailedEvent += this.OnBannerLoadFailed;
		MaxSdkCallbacks.Banner.OnAdClickedEvent += this.OnBannerClicked;
		MaxSdkCallbacks.Banner.OnAdCollapsedEvent += this.OnBannerCollapsed;
		MaxSdkCallbacks.Banner.OnAdExpandedEvent += this.OnBannerExpanded;
		MaxSdkCallbacks.Banner.OnAdRevenuePaidEvent += this.OnBannerRevenuePaid;
	}
	/// <summary>
	/// Same steps as ShowBanner and the target of Disconnect; a missing or empty unit id ends in
	/// the error log with no SDK call made.
	/// </summary>
	public void ApplyBannerPosition(MaxSdkBase.BannerPosition position)
	{
		if (!this.isCreated)
		{
			if (this.adUnitRecord == null || string.IsNullOrEmpty(this.adUnitRecord.BannerUnitId))
			{
				DebugLogger.LogErrorText(StringTable.MissingAdUnitText());
				return;
			}
			// The banner is created at the requested position before prepare and show, because
			// both of those calls use the same unit id and come after creation on this path.
			MaxSdk.CreateBanner(this.adUnitRecord.BannerUnitId, position);
			MaxSdk.PrepareBanner(this.adUnitRecord.BannerUnitId);
			this.bannerToken = SessionUtility.GenerateGuidA();
		}
		MaxSdk.ShowBanner(this.adUnitRecord.BannerUnitId);
		DebugLogger.LogInfoPortion(string.Format(StringTable.ShowingFormatText(), position));
	}
}
