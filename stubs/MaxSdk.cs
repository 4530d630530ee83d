// Stand-in for the AppLovin MAX SDK (an ad network: not rebuilt here), its static class MaxSdk and its callbacks.
// A load succeeds on a later frame with a price (Prices, else DefaultPrice), and fails on an empty unit id;
// a show raises displayed, the reward where the format has one, hidden, and the paid event with that price.
using System;
using System.Collections.Generic;
using UnityEngine;

public class MaxSdkBase
{
    public enum BannerPosition { TopLeft, TopCenter, TopRight, Centered, CenterLeft, CenterRight, BottomLeft, BottomCenter, BottomRight }

    public class SdkConfiguration
    {
        public bool IsSuccessfullyInitialized;
        public string CountryCode;
        public bool IsTestModeEnabled;
        public int ConsentDialogState;
        public int ConsentFlowUserGeography;
    }

    public class WaterfallInfo
    {
        public string Name;
        public string TestName;
    }

    public class AdInfo
    {
        public string AdUnitIdentifier;
        public string AdFormat;
        public string NetworkName;
        public string NetworkPlacement;
        public string Placement;
        public string CreativeIdentifier;
        public double Revenue;
        public string RevenuePrecision;
        public string DspName;
        public WaterfallInfo WaterfallInfo;
        public override string ToString() => "[AdInfo adUnitIdentifier: " + AdUnitIdentifier + ", network: " + NetworkName + ", revenue: " + Revenue + "]";
    }

    public class ErrorInfo
    {
        public int Code;
        public string Message;
        public override string ToString() => "[ErrorInfo code: " + Code + ", message: " + Message + "]";
    }

    public class Reward
    {
        public string Label;
        public int Amount;
        public override string ToString() => "Reward: " + Amount + " " + Label;
    }
}

public static class MaxSdkCallbacks
{
    public static event Action<MaxSdkBase.SdkConfiguration> OnSdkInitializedEvent;
    internal static void SdkInitialized(MaxSdkBase.SdkConfiguration c) => OnSdkInitializedEvent?.Invoke(c);

    /// <summary>The events of one ad format.</summary>
    public class FormatEvents
    {
        public event Action<string, MaxSdkBase.AdInfo> OnAdLoadedEvent;
        public event Action<string, MaxSdkBase.ErrorInfo> OnAdLoadFailedEvent;
        public event Action<string, MaxSdkBase.AdInfo> OnAdDisplayedEvent;
        public event Action<string, MaxSdkBase.ErrorInfo, MaxSdkBase.AdInfo> OnAdDisplayFailedEvent;
        public event Action<string, MaxSdkBase.AdInfo> OnAdClickedEvent;
        public event Action<string, MaxSdkBase.AdInfo> OnAdRevenuePaidEvent;
        public event Action<string, MaxSdkBase.AdInfo> OnAdHiddenEvent;
        public event Action<string, MaxSdkBase.AdInfo> OnAdExpandedEvent;
        public event Action<string, MaxSdkBase.AdInfo> OnAdCollapsedEvent;
        public event Action<string, MaxSdkBase.Reward, MaxSdkBase.AdInfo> OnAdReceivedRewardEvent;

        internal void Loaded(string id, MaxSdkBase.AdInfo i) => OnAdLoadedEvent?.Invoke(id, i);
        internal void LoadFailed(string id, MaxSdkBase.ErrorInfo e) => OnAdLoadFailedEvent?.Invoke(id, e);
        internal void DisplayFailed(string id, MaxSdkBase.ErrorInfo e, MaxSdkBase.AdInfo i) => OnAdDisplayFailedEvent?.Invoke(id, e, i);
        internal void Shown(string id, MaxSdkBase.AdInfo i, bool rewarded)
        {
            OnAdDisplayedEvent?.Invoke(id, i);
            OnAdRevenuePaidEvent?.Invoke(id, i);
            if (rewarded) OnAdReceivedRewardEvent?.Invoke(id, new MaxSdkBase.Reward { Label = "coins", Amount = 1 }, i);
            OnAdHiddenEvent?.Invoke(id, i);
        }
        internal void BannerShown(string id, MaxSdkBase.AdInfo i)
        {
            OnAdRevenuePaidEvent?.Invoke(id, i);
        }
    }

    public static readonly FormatEvents Interstitial = new FormatEvents();
    public static readonly FormatEvents AppOpen = new FormatEvents();
    public static readonly FormatEvents Rewarded = new FormatEvents();
    public static readonly FormatEvents Banner = new FormatEvents();
}

/// <summary>MAX's static class.</summary>
public static class MaxSdk
{
    public static double DefaultPrice = 0.01;
    public static readonly Dictionary<string, double> Prices = new Dictionary<string, double>();
    public static string CountryCode = "US";
    public static string SdkKey { get; private set; }
    public static bool Verbose { get; private set; }
    public static bool Initialized { get; private set; }
    private static readonly Dictionary<string, MaxSdkBase.AdInfo> ready = new Dictionary<string, MaxSdkBase.AdInfo>();
    private static readonly HashSet<string> banners = new HashSet<string>();

    /// <summary>Prepares the SDK for a new start (consent flow); nothing is kept between starts here.</summary>
    public static void Jmi4L_q1() { Initialized = false; }
    /// <summary>Verbose logging.</summary>
    public static void SetVerboseLogging(bool verbose) { Verbose = verbose; }
    /// <summary>Sets the SDK key.</summary>
    public static void SetSdkKey(string sdkKey) { SdkKey = sdkKey; }
    /// <summary>Initialises the SDK: the initialised event comes on a later frame.</summary>
    public static void InitializeSdk()
    {
        EngineLoop.Post(() =>
        {
            Initialized = !string.IsNullOrEmpty(SdkKey);
            MaxSdkCallbacks.SdkInitialized(new MaxSdkBase.SdkConfiguration { IsSuccessfullyInitialized = Initialized, CountryCode = CountryCode });
        });
    }

    private static void Load(MaxSdkCallbacks.FormatEvents events, string format, string unitId)
    {
        EngineLoop.Post(() =>
        {
            if (string.IsNullOrEmpty(unitId))
            {
                events.LoadFailed(unitId, new MaxSdkBase.ErrorInfo { Code = 204, Message = "No fill: empty ad unit id" });
                return;
            }
            var info = new MaxSdkBase.AdInfo
            {
                AdUnitIdentifier = unitId, AdFormat = format, NetworkName = "AppLovin", NetworkPlacement = unitId,
                Placement = "", CreativeIdentifier = Guid.NewGuid().ToString("N"), RevenuePrecision = "exact", DspName = "",
                Revenue = Prices.TryGetValue(unitId, out var p) ? p : DefaultPrice, WaterfallInfo = new MaxSdkBase.WaterfallInfo { Name = "Default" },
            };
            ready[format + unitId] = info;
            events.Loaded(unitId, info);
        });
    }

    private static void Show(MaxSdkCallbacks.FormatEvents events, string format, string unitId, bool rewarded)
    {
        if (!ready.Remove(format + unitId, out var info))
        {
            events.DisplayFailed(unitId, new MaxSdkBase.ErrorInfo { Code = -23, Message = "Ad not ready" }, new MaxSdkBase.AdInfo { AdUnitIdentifier = unitId });
            return;
        }
        events.Shown(unitId, info, rewarded);
    }

    public static void LoadInterstitial(string unitId) => Load(MaxSdkCallbacks.Interstitial, "INTER", unitId);
    public static bool IsInterstitialReady(string unitId) => ready.ContainsKey("INTER" + unitId);
    public static void ShowInterstitial(string unitId) => Show(MaxSdkCallbacks.Interstitial, "INTER", unitId, false);

    public static void LoadAppOpenAd(string unitId) => Load(MaxSdkCallbacks.AppOpen, "APPOPEN", unitId);
    public static bool IsAppOpenAdReady(string unitId) => ready.ContainsKey("APPOPEN" + unitId);
    public static void ShowAppOpenAd(string unitId) => Show(MaxSdkCallbacks.AppOpen, "APPOPEN", unitId, false);

    /// <summary>Loads a rewarded ad.</summary>
    public static void LoadRewardedAd(string unitId) => Load(MaxSdkCallbacks.Rewarded, "REWARDED", unitId);
    /// <summary>Whether a rewarded ad is ready.</summary>
    public static bool IsRewardedAdReady(string unitId) => ready.ContainsKey("REWARDED" + unitId);
    /// <summary>Shows a rewarded ad.</summary>
    public static void ShowRewardedAd(string unitId) => Show(MaxSdkCallbacks.Rewarded, "REWARDED", unitId, true);

    public static void CreateBanner(string unitId, MaxSdkBase.BannerPosition position) => Load(MaxSdkCallbacks.Banner, "BANNER", unitId);
    public static void PrepareBanner(string unitId) { }
    public static void ReloadBanner(string unitId) => Load(MaxSdkCallbacks.Banner, "BANNER", unitId);
    public static void ShowBanner(string unitId)
    {
        banners.Add(unitId);
        if (ready.TryGetValue("BANNER" + unitId, out var info)) MaxSdkCallbacks.Banner.BannerShown(unitId, info);
    }
    public static void EnableBanner(string unitId) => banners.Add(unitId);
    public static void DisableBanner(string unitId) => banners.Remove(unitId);
    public static void DestroyBanner(string unitId) { banners.Remove(unitId); ready.Remove("BANNER" + unitId); }
    public static bool IsBannerShown(string unitId) => banners.Contains(unitId);
}
