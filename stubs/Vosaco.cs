// Stand-in for the Vosaco ads SDK (AD.VosacoSDK, an ad network: not rebuilt here). A load succeeds on a later
// frame with a price (Prices by unit id, else DefaultPrice) and fails on an empty unit id; a show raises show,
// video start and end, the reward where the format has one, and close.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace AD.VosacoSDK
{
    public static class VosacoAdSDK
    {
        public static double DefaultPrice = 8.0;
        public static readonly Dictionary<string, double> Prices = new Dictionary<string, double>();

        public static void Initialize(string appId, string appKey, string secret, string unitId, Action<bool, string> callback)
        {
            EngineLoop.Post(() =>
            {
                if (string.IsNullOrEmpty(appId) || string.IsNullOrEmpty(appKey)) callback?.Invoke(false, "missing app id or key");
                else callback?.Invoke(true, "init success");
            });
        }
    }

    public abstract class VosacoAd
    {
        private readonly string unitId;
        private readonly bool rewarded;
        private bool ready;
        private Action loaded, loadFailed, clicked, show, close, videoStart, videoEnd, videoError, reward;

        protected VosacoAd(string unitId, bool rewarded) { this.unitId = unitId; this.rewarded = rewarded; }

        public void AddLoadedListener(Action a) => loaded += a;
        public void AddLoadFailedListener(Action a) => loadFailed += a;
        public void AddClickedListener(Action a) => clicked += a;
        public void AddShowListener(Action a) => show += a;
        public void AddCloseListener(Action a) => close += a;
        public void AddVideoStartListener(Action a) => videoStart += a;
        public void AddVideoEndListener(Action a) => videoEnd += a;
        public void AddVideoErrorListener(Action a) => videoError += a;
        public void AddRewardListener(Action a) => reward += a;

        public void LoadAd()
        {
            EngineLoop.Post(() =>
            {
                if (string.IsNullOrEmpty(unitId)) { loadFailed?.Invoke(); return; }
                ready = true;
                loaded?.Invoke();
            });
        }

        public bool IsAdReady() => ready;

        public double GetAdPrice() => VosacoAdSDK.Prices.TryGetValue(unitId ?? "", out var p) ? p : VosacoAdSDK.DefaultPrice;

        public void ShowAd()
        {
            if (!ready) { videoError?.Invoke(); return; }
            ready = false;
            show?.Invoke();
            videoStart?.Invoke();
            videoEnd?.Invoke();
            if (rewarded) reward?.Invoke();
            close?.Invoke();
        }
    }

    public class VosacoInterAd : VosacoAd
    {
        public VosacoInterAd(string unitId) : base(unitId, false) { }
    }

    public class VosacoRewardAd : VosacoAd
    {
        public VosacoRewardAd(string unitId) : base(unitId, true) { }
    }
}
