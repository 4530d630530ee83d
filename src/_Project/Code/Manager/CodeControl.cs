/*
 * ServerSelector keeps one shared instance that fetches a list of RevenueInfo entries through
 * SdkManager.RequestChannelList, with OnServersLoaded as the callback. Any of the loader methods
 * stores the list and, outside the editor, registers a looping real-time timer that calls
 * ReportArpu. ReportArpu reads the session mode name and campaign id, looks up a matching entry,
 * and sends its positive arpu as a conversion event. The lookup compares whitespace-free,
 * lower-cased text and tries the given country before the default country. Most other public
 * members have empty bodies, and every boolean query returns the same check of two flags.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using Strings;

namespace AdSdk
{
    public class ServerSelector
    {
        /// <summary>
        /// Both flags start false, and every availability query below returns true only while both
        /// are false.
        /// </summary>
        private bool isPaused = false;
        private bool isBusy = false;

        /// <summary>
        /// The list is replaced wholesale by each loader and read by ReportArpu on every tick. It
        /// starts empty, so a report that fires before any load finds no entry and sends nothing.
        /// </summary>
        private List<RevenueInfo> servers = new List<RevenueInfo>();

        /// <summary>
        /// This is read once when the type initializes and passed as the key of every conversion
        /// event ReportArpu sends.
        /// </summary>
        private static readonly string reportKey = StringTable.GetString10();

        /// <summary>
        /// This holds only the timer started by OnServersLoaded, so that a later call to that
        /// method can cancel it before starting a new one.
        /// </summary>
        private UnityTimer.Timer reportTimer;

        /// <summary>
        /// The instance is created eagerly with the type, so every accessor below returns this same
        /// object without any lazy setup.
        /// </summary>
        private static ServerSelector instance = new ServerSelector();

        public static ServerSelector Instance
        {
            get { return instance; }
            private set { instance = value; }
        }

        /// <summary>
        /// GetInstance and each Get* method after it return the same shared instance as the
        /// Instance property.
        /// </summary>
        public static ServerSelector GetInstance() { return instance; }

        public static ServerSelector GetCurrent() { return instance; }

        public static ServerSelector GetShared() { return instance; }

        public static ServerSelector GetDefault() { return instance; }

        public static ServerSelector GetSingleton() { return instance; }

        public static ServerSelector GetLatest() { return instance; }

        /// <summary>
        /// The lookup runs in two passes. First it filters entries whose normalized country equals
        /// the normalized country argument and takes the first whose normalized networkNameStr
        /// equals the normalized networkName. If that finds nothing, it repeats the search among
        /// default-country entries. For example, country " US" and network "Ad Net" become "us" and
        /// "adnet", and only an exact match on both fields is accepted in either pass. The order of
        /// the data list decides which entry wins when several match.
        /// </summary>
        public RevenueInfo FindMatchingServer(List<RevenueInfo> data, string country, string networkName)
        {
            string series = Normalize(country);
            string key = Normalize(networkName);

            var seriesMatches = data
                .Where(x => Normalize(x.country) == series)
                .ToList();

            if (seriesMatches.Count > 0)
            {
                RevenueInfo networkMatch = seriesMatches
                    .FirstOrDefault(x => Normalize(x.networkNameStr) == key);

                if (networkMatch != null)
                    return networkMatch;
            }

            // This is the fallback pass. The network must still match exactly; only the country is
            // relaxed to the default one. The default country is fetched and normalized again for
            // each element that Where checks.
            var seriesSByMatches = data
                .Where(x => Normalize(x.country) == Normalize(StringTable.GetDefaultCountry()))
                .ToList();

            if (seriesSByMatches.Count > 0)
            {
                RevenueInfo networkMatch = seriesSByMatches
                    .FirstOrDefault(x => Normalize(x.networkNameStr) == key);

                if (networkMatch != null)
                    return networkMatch;
            }

            // The method returns null when neither pass finds a network match, including when data
            // is empty.
            return null;
        }

        /// <summary>
        /// This runs the same two-pass search as FindMatchingServer: an exact country and network
        /// match first, then the default country with the same network, otherwise null.
        /// </summary>
        public RevenueInfo FindBestServer(List<RevenueInfo> data, string country, string networkName)
        {
            string series = Normalize(country);
            string key = Normalize(networkName);

            var seriesMatches = data
                .Where(x => Normalize(x.country) == series)
                .ToList();

            if (seriesMatches.Count > 0)
            {
                RevenueInfo networkMatch = seriesMatches
                    .FirstOrDefault(x => Normalize(x.networkNameStr) == key);

                if (networkMatch != null)
                    return networkMatch;
            }

            var fallbackMatches = data
                .Where(x => Normalize(x.country) == Normalize(StringTable.GetDefaultCountry()))
                .ToList();

            if (fallbackMatches.Count > 0)
            {
                RevenueInfo networkMatch = fallbackMatches
                    .FirstOrDefault(x => Normalize(x.networkNameStr) == key);

                if (networkMatch != null)
                    return networkMatch;
            }

            return null;
        }

        /// <summary>
        /// This runs the same two-pass search as the methods above and gives the same result for
        /// the same arguments.
        /// </summary>
        public RevenueInfo FindNearestServer(List<RevenueInfo> data, string country, string networkName)
        {
            string series = Normalize(country);
            string key = Normalize(networkName);

            var seriesMatches = data
                .Where(x => Normalize(x.country) == series)
                .ToList();

            if (seriesMatches.Count > 0)
            {
                RevenueInfo exactMatch = seriesMatches
                    .FirstOrDefault(x => Normalize(x.networkNameStr) == key);

                if (exactMatch != null)
                    return exactMatch;
            }

            var seriesSCMatches = data
                .Where(x => Normalize(x.country) == Normalize(StringTable.GetDefaultCountry()))
                .ToList();

            if (seriesSCMatches.Count > 0)
            {
                RevenueInfo exactMatch = seriesSCMatches
                    .FirstOrDefault(x => Normalize(x.networkNameStr) == key);

                if (exactMatch != null)
                    return exactMatch;
            }

            return null;
        }

        /// <summary>
        /// This is the variant ReportArpu calls. The logic matches the methods above, and the
        /// normalized network name is held in a local named adType. A null data list throws from
        /// Where, which ReportArpu's catch block absorbs.
        /// </summary>
        public RevenueInfo FindServer(List<RevenueInfo> data, string country, string networkName)
        {
            string series = Normalize(country);
            string adType = Normalize(networkName);

            var seriesMatches = data
                .Where(x => Normalize(x.country) == series)
                .ToList();

            if (seriesMatches.Count > 0)
            {
                RevenueInfo exactMatch = seriesMatches
                    .FirstOrDefault(x => Normalize(x.networkNameStr) == adType);

                if (exactMatch != null)
                    return exactMatch;
            }

            var seriesSMatches = data
                .Where(x => Normalize(x.country) == Normalize(StringTable.GetDefaultCountry()))
                .ToList();

            if (seriesSMatches.Count > 0)
            {
                RevenueInfo exactMatch = seriesSMatches
                    .FirstOrDefault(x => Normalize(x.networkNameStr) == adType);

                if (exactMatch != null)
                    return exactMatch;
            }

            return null;
        }

        /// <summary>
        /// Null becomes an empty string. Every whitespace character is removed, not only the ends,
        /// and the rest is lower-cased with invariant rules. For example, " Ad Net " becomes
        /// "adnet". Because of this, a null country or network matches entries whose field is null
        /// or blank.
        /// </summary>
        private string Normalize(string value)
        {
            if (value == null) return string.Empty;
            return new string(value.Where(ch => !char.IsWhiteSpace(ch)).ToArray()).ToLowerInvariant();
        }

        /// <summary>
        /// Clear and the other members with empty bodies below do nothing when called.
        /// </summary>
        public void Clear() { }

        /// <summary>
        /// This and each *Servers/RequestList/ReloadAll method below make the same request, passing
        /// OnServersLoaded as the callback.
        /// </summary>
        public void RequestServers() => SdkManager.RequestChannelList(OnServersLoaded);

        public void RefreshServers() => SdkManager.RequestChannelList(OnServersLoaded);

        public void LoadServers() => SdkManager.RequestChannelList(OnServersLoaded);

        public void QueryServers() => SdkManager.RequestChannelList(OnServersLoaded);

        public void ReloadServers() => SdkManager.RequestChannelList(OnServersLoaded);

        public void RequestList() => SdkManager.RequestChannelList(OnServersLoaded);

        public void PollServers() => SdkManager.RequestChannelList(OnServersLoaded);

        public void FetchServers() => SdkManager.RequestChannelList(OnServersLoaded);

        public void ReloadAll() => SdkManager.RequestChannelList(OnServersLoaded);

        public void SyncServers() => SdkManager.RequestChannelList(OnServersLoaded);

        public void SetFooter(string unitId) { }

        /// <summary>
        /// CanProbe and the other boolean queries in this class all return this same flag check.
        /// </summary>
        public bool CanProbe() { return !isBusy && !isPaused; }

        public void ShowSubtitle(RectTransform bannerRect, string placementId) { }

        public void BindButton(RectTransform bottomCenterBannerRect) { }

        public void ShowBadge(RectTransform centerLeftBannerRect, string placementId) { }

        public void ApplyLayout(RectTransform bottomCenterBannerRect) { }

        public void ShowLabel(RectTransform bottomLeftBannerRect, string placementId) { }

        public void SetTitle(string unitId, string key) { }

        public void Reset() { }

        public void SetHost(string id) { }

        public void SetCountry(string id) { }

        public bool IsReady() { return !isBusy && !isPaused; }

        public bool CanConnect() { return !isBusy && !isPaused; }

        public bool IsWaiting() { return !isBusy && !isPaused; }

        public bool IsUsable() { return !isBusy && !isPaused; }

        public bool CanRetry() { return !isBusy && !isPaused; }

        public bool CanSelect() { return !isBusy && !isPaused; }

        public void BindPanel(RectTransform centerLeftBannerRect) { }

        public void SetEnabled(bool isShow) { }

        public void BindIcon(RectTransform bottomLeftBannerRect) { }

        public void SetDetail(string unitId, string key) { }

        public bool IsIdle() { return !isBusy && !isPaused; }

        public bool IsEnabled() { return !isBusy && !isPaused; }

        public void SetCode(string unitId, string key) { }

        public void SetBanner(string unitId, string key) { }

        public void SetTitleText(string unitId, string key) { }

        public void SetCaption(string id, string key) { }

        public void SetSummary(string id, string key) { }

        public void SetNote(string id, string key) { }

        public void SetNotice(string id, string key) { }

        public void ShowPanel(RectTransform nativeAdRect) { }

        public void ApplyTheme(RectTransform nativeAdRect) { }

        public void ResetLayout(RectTransform nativeAdRect) { }

        public void ShowTooltip(RectTransform nativeAdRect, string placementId) { }

        public void ShowDetail(RectTransform nativeAdRect, string placementId) { }

        public void ShowCaption(RectTransform nativeAdRect, string placementId) { }

        public void ShowNote(RectTransform nativeAdRect, string placementId) { }

        public void HideLabel(RectTransform nativeAdRect) { }

        public void HideHeader(RectTransform nativeAdRect) { }

        public void HideFooter(RectTransform nativeAdRect) { }

        public bool IsAvailable() { return !isBusy && !isPaused; }

        public bool HasCapacity() { return !isBusy && !isPaused; }

        public void OnSelectionChanged(Action<bool> onCompleted) { }

        public void OnLoadingChanged(Action<bool> onCompleted) { }

        public void OnAvailabilityChanged(Action<bool> onCompleted) { }

        public bool AllowsSwitch() { return !isBusy && !isPaused; }

        public void OnErrorChanged(Action<bool> onCompleted) { }

        public void BindCallbacks(Action onComplete = null, Action onFailed = null) { }

        public void BindDismiss(Action onComplete = null, Action onFailed = null) { }

        public void SetSubtitle(string unitId) { }

        public void UnbindEvents(Action onComplete = null, Action onFailed = null) { }

        public void BindCancel(Action onComplete = null, Action onFailed = null) { }

        public void BindEvents(Action onComplete = null, Action onFailed = null) { }

        public void BindConnectionEvents(Action onComplete = null, Action onFailed = null) { }

        public void BindHandlers(Action onComplete = null, Action onFailed = null) { }

        public void BindTimeout(Action onComplete = null, Action onFailed = null) { }

        public void HidePanel(RectTransform nativeAdRect) { }

        public void OnRetry(Action<bool> onCompleted) { }

        public void BindCompletion(Action onComplete = null, Action onFailed = null) { }

        public void BindRetry(Action onComplete = null, Action onFailed = null) { }

        public void BindConfirm(Action onComplete = null, Action onFailed = null) { }

        public void BindClose(Action onComplete = null, Action onFailed = null) { }

        public void Flush() { }

        public void NotifyStatus(Action<bool> onCompleted) { }

        public void SetRegion(string id, string key) { }

        /// <summary>
        /// The list reference is stored first, so lookups use the new data even in the editor,
        /// where the method returns before any logging or timer setup.
        /// </summary>
        public void OnServersLoaded(List<RevenueInfo> data)
        {
            servers = data;

            if (Application.isEditor) return;

            DebugLogger.LogInfoPortion(StringTable.GetLoadedMessage());
            // Cancelling the previous handle before registering keeps repeated calls to this
            // method from stacking report loops.
            if (reportTimer != null) reportTimer.Cancel();
            // The loop repeats ReportArpu every 60 seconds. Because useRealTime is true, it is
            // measured in real time rather than scaled game time.
            reportTimer = UnityTimer.Timer.Register(60f, () => { ReportArpu(); }, isLooped: true, useRealTime: true);
        }

        /// <summary>
        /// This stores and logs like OnServersLoaded, but it keeps no handle to the timer it
        /// registers. Each call therefore leaves another 60-second loop running that reportTimer
        /// cannot cancel.
        /// </summary>
        public void UpdateServers(List<RevenueInfo> data)
        {
            servers = data;

            if (Application.isEditor) return;

            DebugLogger.LogInfoPortion(StringTable.GetTimerMessage());
            UnityTimer.Timer.Register(60f, () => { ReportArpu(); }, isLooped: true, useRealTime: true);
        }

        /// <summary>
        /// This has the same structure as UpdateServers, with the assigned-message log and a
        /// 1630-second looping period. Its timer is likewise not kept in reportTimer.
        /// </summary>
        public void AssignServers(List<RevenueInfo> data)
        {
            servers = data;

            if (Application.isEditor) return;

            DebugLogger.LogInfoPortion(StringTable.GetAssignedMessage());
            UnityTimer.Timer.Register(1630f, () => { ReportArpu(); }, isLooped: true, useRealTime: true);
        }

        /// <summary>
        /// This logs the assigned message and starts an untracked loop that repeats every 2520
        /// seconds.
        /// </summary>
        public void LoadServerList(List<RevenueInfo> data)
        {
            servers = data;

            if (Application.isEditor) return;

            DebugLogger.LogInfoPortion(StringTable.GetAssignedMessage());
            UnityTimer.Timer.Register(2520f, () => { ReportArpu(); }, isLooped: true, useRealTime: true);
        }

        /// <summary>
        /// This logs the assigned message and starts an untracked 60-second loop.
        /// </summary>
        public void ApplyServers(List<RevenueInfo> data)
        {
            servers = data;

            if (Application.isEditor) return;

            DebugLogger.LogInfoPortion(StringTable.GetAssignedMessage());
            UnityTimer.Timer.Register(60f, () => { ReportArpu(); }, isLooped: true, useRealTime: true);
        }

        /// <summary>
        /// This logs the timer message and starts an untracked loop with a 4025-second period.
        /// </summary>
        public void ReplaceServers(List<RevenueInfo> data)
        {
            servers = data;

            if (Application.isEditor) return;

            DebugLogger.LogInfoPortion(StringTable.GetTimerMessage());
            UnityTimer.Timer.Register(4025f, () => { ReportArpu(); }, isLooped: true, useRealTime: true);
        }

        /// <summary>
        /// This logs the timer message and starts an untracked loop with a 5903-second period.
        /// </summary>
        public void CommitServers(List<RevenueInfo> data)
        {
            servers = data;

            if (Application.isEditor) return;

            DebugLogger.LogInfoPortion(StringTable.GetTimerMessage());
            UnityTimer.Timer.Register(5903f, () => { ReportArpu(); }, isLooped: true, useRealTime: true);
        }

        /// <summary>
        /// StoreServers and CacheServers below are identical. Each stores the list and adds an
        /// untracked 60-second loop outside the editor.
        /// </summary>
        public void StoreServers(List<RevenueInfo> data)
        {
            servers = data;

            if (Application.isEditor) return;

            DebugLogger.LogInfoPortion(StringTable.GetTimerMessage());
            UnityTimer.Timer.Register(60f, () => { ReportArpu(); }, isLooped: true, useRealTime: true);
        }

        public void CacheServers(List<RevenueInfo> data)
        {
            servers = data;

            if (Application.isEditor) return;

            DebugLogger.LogInfoPortion(StringTable.GetTimerMessage());
            UnityTimer.Timer.Register(60f, () => { ReportArpu(); }, isLooped: true, useRealTime: true);
        }

        /// <summary>
        /// Each tick looks up the current mode name and campaign id in the most recently stored
        /// list through FindServer. It sends a conversion event only when the found arpu is
        /// positive. The whole body sits inside a try block, so a failure on one tick is logged and
        /// does not escape into the timer callback.
        /// </summary>
        void ReportArpu()
        {
            try
            {
                string series = SessionUtility.ModeName;
                string network = AnalyticsReporter.CampaignId;

                // Starting at zero means a missing entry and a zero or negative arpu are treated
                // the same way, and nothing is sent.
                float arpu = 0f;

                var entry = FindServer(servers, series, network);

                if (entry != null)
                    arpu = entry.arpu;

                if (arpu > 0f)
                {
                    // Invariant culture keeps the decimal point fixed, so 1.5 is always sent as
                    // "1.5", never "1,5", whatever the device locale.
                    AnalyticsReporter.SendConversionEvents(reportKey, arpu.ToString(CultureInfo.InvariantCulture), series, network);
                }
            }
            catch (Exception ex)
            {
                // The exception is formatted into a localized-table message, and the method then
                // returns normally, so the loop fires again at the next period.
                DebugLogger.LogErrorText(string.Format(StringTable.GetReportErrorFormat(), ex));
            }
        }

        /// <summary>
        /// These callback registrations and the setters that follow have empty bodies, so the
        /// actions and values passed to them are ignored.
        /// </summary>
        public void OnOnlineChanged(Action<bool> onCompleted) { }

        public void OnReady(Action<bool> onCompleted) { }

        public void OnConnected(Action<bool> onCompleted) { }

        public void OnPaused(Action<bool> onCompleted) { }

        public void BindFooter(RectTransform nativeAdRect) { }

        public void SetLoading(bool isShow) { }

        public void BindRelease(Action onComplete = null, Action onFailed = null) { }

        public void SetReady(bool isShow) { }

        /// <summary>
        /// Shutdown does nothing. In particular, it does not cancel reportTimer or any of the
        /// untracked report loops.
        /// </summary>
        public void Shutdown() { }

        public void SetHeader(string unitId, string key) { }

        public void SetMessage(string unitId, string key) { }

        public void ClearCallbacks() { }

        public void ClearSelection() { }

        public void SetOffline(bool isShow) { }

        public void SetOnline(bool isShow) { }

        public void SetVisible(bool isShow) { }

        public void ApplyScale(RectTransform nativeAdRect) { }

        public void SetConnected(bool isShow) { }

        public void ShowIcon(RectTransform bindingSpace, string placeId) { }

        public void BindHeader(RectTransform bindingSpace) { }
    }
}
