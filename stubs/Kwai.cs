// Stand-in for the Kwai ads SDK (an ad network: not rebuilt here). A load succeeds on a later frame with a
// price (Prices by unit id, else DefaultPrice) and fails on an empty unit id; a show raises show, the reward
// where the format has one, and closed. Win and loss notices are kept.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public interface IKwaiAdListener
{
    void OnLoaded(string unitId, string price);
    void OnLoadFailed(string unitId, int code, string msg);
    void OnShow();
    void OnShowFailed(int code, string msg);
    void OnClick();
    void OnClosed();
    void OnReward();
}

public static class KwaiAdsMgr
{
    public static double DefaultPrice = 5.0;
    public static readonly Dictionary<string, double> Prices = new Dictionary<string, double>();
    public static readonly List<string> Notices = new List<string>();
    public static string AppId { get; private set; }

    public static void Init(string appId, string keywords, bool debug, Action<bool, int, string> callback)
    {
        AppId = appId;
        EngineLoop.Post(() =>
        {
            if (string.IsNullOrEmpty(appId)) callback?.Invoke(false, 1, "empty app id");
            else callback?.Invoke(true, 0, "success");
        });
    }
}

public abstract class KwaiFullScreenAd
{
    private readonly string unitId;
    private readonly IKwaiAdListener listener;
    private readonly bool rewarded;
    private bool ready;

    protected KwaiFullScreenAd(string unitId, IKwaiAdListener listener, bool rewarded)
    {
        this.unitId = unitId;
        this.listener = listener;
        this.rewarded = rewarded;
    }

    public void Load(string extra)
    {
        EngineLoop.Post(() =>
        {
            if (string.IsNullOrEmpty(unitId)) { listener.OnLoadFailed(unitId, 40001, "empty unit id"); return; }
            ready = true;
            double price = KwaiAdsMgr.Prices.TryGetValue(unitId, out var p) ? p : KwaiAdsMgr.DefaultPrice;
            listener.OnLoaded(unitId, price.ToString(CultureInfo.InvariantCulture));
        });
    }

    public bool IsReady() => ready;

    public void Show()
    {
        if (!ready) { listener.OnShowFailed(40002, "ad not ready"); return; }
        ready = false;
        listener.OnShow();
        if (rewarded) listener.OnReward();
        listener.OnClosed();
    }

    public void NotifyWin(string price) { lock (KwaiAdsMgr.Notices) KwaiAdsMgr.Notices.Add("win " + unitId + " " + price); }
    public void NotifyLoss(string price) { lock (KwaiAdsMgr.Notices) KwaiAdsMgr.Notices.Add("loss " + unitId + " " + price); }
}

public class KwaiVideoAd : KwaiFullScreenAd
{
    public KwaiVideoAd(string unitId, IKwaiAdListener listener) : base(unitId, listener, true) { }
}

public class KwaiInterAd : KwaiFullScreenAd
{
    public KwaiInterAd(string unitId, IKwaiAdListener listener) : base(unitId, listener, false) { }
}
