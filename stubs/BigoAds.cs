// Stand-in for the Bigo Ads SDK (an ad network: not rebuilt here). A load succeeds on a later frame with a
// price (Prices by slot id, else DefaultPrice, in the SDK's units of a thousandth) and fails on an empty slot
// id; a show raises showed, the reward where the format has one, and dismissed. Win and loss notices are kept.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BigoAds.Scripts.Api.Constant
{
    /// <summary>Why a bid lost; the SDK spells its one value two ways.</summary>
    public enum BGAdLossReason
    {
        LowerThanHighestPrice = 1,
        LOWER_THAN_HIGHEST_PRICE = 1,
    }
}

// Imported by the SDK, nothing in it called.
namespace BigoAds.Api { internal static class BigoAdSdk { } }

namespace BigoAds.Scripts.Common
{
    using BigoAds.Scripts.Api.Constant;

    public abstract class BigoBaseAd<TRequest>
    {
        public static double DefaultPrice = 10.0;
        public static readonly Dictionary<string, double> Prices = new Dictionary<string, double>();
        /// <summary>The win and loss notices every Bigo ad received, in order.</summary>
        public static readonly List<string> Notices = new List<string>();

        public event Action OnLoad;
        public event Action<int, string> OnLoadFailed;
        public event Action OnAdShowed;
        public event Action OnAdClicked;
        public event Action OnAdDismissed;
        public event Action<int, string> OnAdError;

        protected readonly string slotId;
        private BigoAdBid bid;
        private bool loaded;

        protected BigoBaseAd(string slotId) { this.slotId = slotId; }

        public class BigoAdBid
        {
            private readonly double price;
            private readonly string slotId;
            internal BigoAdBid(string slotId, double price) { this.slotId = slotId; this.price = price; }
            public double getPrice() => price;
            public void notifyWin(double secPrice, string secBidder) { lock (Notices) Notices.Add("win " + slotId + " " + secPrice + " " + secBidder); }
            public void notifyLoss(double firstPrice, string firstBidder, BGAdLossReason lossReason) { lock (Notices) Notices.Add("loss " + slotId + " " + firstPrice + " " + firstBidder + " " + lossReason); }
        }

        public void Load(TRequest request)
        {
            EngineLoop.Post(() =>
            {
                if (string.IsNullOrEmpty(slotId)) { OnLoadFailed?.Invoke(1001, "invalid slot id"); return; }
                loaded = true;
                bid = new BigoAdBid(slotId, Prices.TryGetValue(slotId, out var p) ? p : DefaultPrice);
                OnLoad?.Invoke();
            });
        }

        public bool IsLoaded() => loaded;
        public BigoAdBid GetBid() => bid;
        public void DestroyAd() { loaded = false; bid = null; }

        public void Show()
        {
            if (!loaded) { OnAdError?.Invoke(1002, "ad not loaded"); return; }
            loaded = false;
            OnAdShowed?.Invoke();
            Rewarded();
            OnAdDismissed?.Invoke();
        }

        protected virtual void Rewarded() { }
    }
}

namespace BigoAds.Scripts.Api
{
    using BigoAds.Scripts.Common;

    public class BigoInterstitialRequest { }
    public class BigoRewardedRequest { }
    public class BigoSplashRequest { }

    public class BigoInterstitialAd : BigoBaseAd<BigoInterstitialRequest>
    {
        public BigoInterstitialAd(string slotId) : base(slotId) { }
    }

    public class BigoSplashAd : BigoBaseAd<BigoSplashRequest>
    {
        public BigoSplashAd(string slotId) : base(slotId) { }
    }

    public class BigoRewardedAd : BigoBaseAd<BigoRewardedRequest>
    {
        public event Action OnUserEarnedReward;
        public BigoRewardedAd(string slotId) : base(slotId) { }
        protected override void Rewarded() => OnUserEarnedReward?.Invoke();
    }

    public class BigoAdConfig
    {
        public string AppId { get; private set; }
        public bool DebugLog { get; private set; }
        public string Channel { get; private set; }

        public class Builder
        {
            private readonly BigoAdConfig config = new BigoAdConfig();
            public Builder SetAppId(string appId) { config.AppId = appId; return this; }
            public Builder SetDebugLog(bool debug) { config.DebugLog = debug; return this; }
            public Builder SetChannel(string channel) { config.Channel = channel; return this; }
            public BigoAdConfig Build() => config;
        }
    }

    public static class BigoAdSdk
    {
        public static event Action OnInitFinish;
        public static BigoAdConfig Config { get; private set; }

        public static void Initialize(BigoAdConfig config)
        {
            Config = config;
            EngineLoop.Post(() => OnInitFinish?.Invoke());
        }
    }
}
