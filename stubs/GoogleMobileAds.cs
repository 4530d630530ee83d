// Stand-in for the Google Mobile Ads SDK (AdMob, an ad network: not rebuilt here). A load succeeds on a later
// frame with a price (Prices by unit id, else DefaultPrice, in micros for AdValue) and fails on an empty unit
// id; a show raises opened, impression, paid, the reward where the format has one, and closed.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class AdRequest { }

    public class AdValue
    {
        public enum PrecisionType { Unknown = 0, Estimated = 1, PublisherProvided = 2, Precise = 3 }
        public long Value { get; set; }
        public string CurrencyCode { get; set; }
        public PrecisionType Precision { get; set; }
    }

    public class Reward
    {
        public string Type { get; set; }
        public double Amount { get; set; }
    }

    public class AdError
    {
        private readonly int code;
        private readonly string message;
        public AdError(int code, string message) { this.code = code; this.message = message; }
        public int GetCode() => code;
        public string GetMessage() => message;
        public override string ToString() => "Code: " + code + ", Message: " + message;
    }

    public class LoadAdError : AdError
    {
        public LoadAdError(int code, string message) : base(code, message) { }
    }

    public class ResponseInfo
    {
        public string AdapterClassName { get; set; } = "GoogleMobileAds";
        public override string ToString() => "ResponseInfo: " + AdapterClassName;
    }

    public class AdapterStatus
    {
        public string InitializationState { get; set; } = "Ready";
        public string Description { get; set; } = "";
    }

    public class InitializationStatus
    {
        public Dictionary<string, AdapterStatus> getAdapterStatusMap() =>
            new Dictionary<string, AdapterStatus> { { "GADMobileAds", new AdapterStatus() } };
    }

    public static class MobileAds
    {
        public static double DefaultPrice = 0.01;
        public static readonly Dictionary<string, double> Prices = new Dictionary<string, double>();

        public static void Initialize(Action<InitializationStatus> initCompleteAction) =>
            EngineLoop.Post(() => initCompleteAction?.Invoke(new InitializationStatus()));

        internal static void Load<T>(string unitId, Func<T> create, Action<T, LoadAdError> callback) where T : FullScreenAd
        {
            EngineLoop.Post(() =>
            {
                if (string.IsNullOrEmpty(unitId)) { callback(null, new LoadAdError(1, "Invalid request: empty ad unit id")); return; }
                var ad = create();
                ad.price = Prices.TryGetValue(unitId, out var p) ? p : DefaultPrice;
                callback(ad, null);
            });
        }
    }

    /// <summary>What the full-screen formats share.</summary>
    public abstract class FullScreenAd
    {
        public event Action<AdValue> OnAdPaid;
        public event Action OnAdImpressionRecorded;
        public event Action OnAdClicked;
        public event Action OnAdFullScreenContentOpened;
        public event Action OnAdFullScreenContentClosed;
        public event Action<AdError> OnAdFullScreenContentFailed;
        internal double price;
        private bool shown, destroyed;

        public bool CanShowAd() => !shown && !destroyed;
        public void Destroy() { destroyed = true; }
        public ResponseInfo GetResponseInfo() => new ResponseInfo();

        protected void Present(Action reward)
        {
            if (!CanShowAd()) { OnAdFullScreenContentFailed?.Invoke(new AdError(3, "The ad has already been shown or destroyed")); return; }
            shown = true;
            OnAdFullScreenContentOpened?.Invoke();
            OnAdImpressionRecorded?.Invoke();
            OnAdPaid?.Invoke(new AdValue { Value = (long)Math.Round(price * 1_000_000), CurrencyCode = "USD", Precision = AdValue.PrecisionType.Precise });
            reward?.Invoke();
            OnAdFullScreenContentClosed?.Invoke();
        }
    }

    public class InterstitialAd : FullScreenAd
    {
        public static void Load(string adUnitId, AdRequest request, Action<InterstitialAd, LoadAdError> adLoadCallback) =>
            MobileAds.Load(adUnitId, () => new InterstitialAd(), adLoadCallback);
        public void Show() => Present(null);
    }

    public class AppOpenAd : FullScreenAd
    {
        public static void Load(string adUnitId, AdRequest request, Action<AppOpenAd, LoadAdError> adLoadCallback) =>
            MobileAds.Load(adUnitId, () => new AppOpenAd(), adLoadCallback);
        public void Show() => Present(null);
    }

    public class RewardedAd : FullScreenAd
    {
        public static void Load(string adUnitId, AdRequest request, Action<RewardedAd, LoadAdError> adLoadCallback) =>
            MobileAds.Load(adUnitId, () => new RewardedAd(), adLoadCallback);
        public void Show(Action<Reward> userRewardEarnedCallback) => Present(() => userRewardEarnedCallback?.Invoke(new Reward { Type = "coins", Amount = 1 }));
    }
}
