/*
 * Wraps the MaxSdk rewarded-ad API for one ad unit taken from a DisplayRecord, and reports each
 * step of the ad's life through EventReporter and AnalyticsReporter. A setup method stores the
 * config, builds the TextRecord whose fields tag every report, subscribes the private handlers to
 * the SDK's static rewarded events and starts LoadAd. Show requests store one pending
 * Action<bool>, which the SDK handlers later resolve with true on reward or false on failure or
 * close, clearing it after the call. Load failures retry after a delay that doubles per attempt up
 * to 64 seconds, and a successful load resets the count. Display failure, close and every
 * not-ready show request call LoadAd again.
 */
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;
using OPS.Obfuscator.Attribute;
using Strings;

namespace AdSdk
{
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Class: Because the type might be a type called through reflection.")]
    [NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCauseAttribute("Namespace: Because the type might be a type called through reflection.")]
    public class MaxRewardedAd : IPaymentProcessor, IPaymentGateway
    {
        /// <summary>
        /// Public hooks raised at the start of the matching SDK handler, before state updates and
        /// reporting. A subscriber that throws stops the rest of that handler, so for example
        /// retryAttempt is not reset after OnLoaded throws.
        /// </summary>
        public Action OnLoaded;
        public Action OnLoadFailed;
        public Action OnDisplayed;
        public Action OnDisplayFailed;
        public Action OnHidden;
        public Action OnClicked;
        public Action OnRewarded;

        /// <summary>
        /// Set only by Initialize(DisplayRecord), Configure, Configure3 or Bind. LoadAd,
        /// RequestNewAd, RequestAdFromCache and CreateRecord dereference it without a null check,
        /// so one of those must run first.
        /// </summary>
        private DisplayRecord config;
        /// <summary>
        /// The single pending result for the current show request. Each handler that invokes it
        /// sets it to null right after, so a later event cannot call it again: after a reward
        /// (true), the following close finds it null and sends no false.
        /// </summary>
        private Action<bool> showCallback;
        /// <summary>
        /// Set by PrepareAndShow, ProcessPayment and LoadWithCallbacks, and invoked once then
        /// cleared in HandleAdHidden.
        /// </summary>
        private Action closedCallback;
        /// <summary>
        /// Counts load failures in a row; HandleAdLoadFailed uses it as the exponent of the retry
        /// delay and HandleAdLoaded sets it back to 0.
        /// </summary>
        private int retryAttempt;
        /// <summary>
        /// Built by CreateRecord. Its Notes, Summary and Category go into almost every report,
        /// Amount and Header are filled on load, and Author mirrors requestId.
        /// </summary>
        private TextRecord adRecord;
        /// <summary>
        /// Null until one of the three placement entry points sets it, and kept afterwards, so
        /// later reports reuse the last placement given.
        /// </summary>
        private string placement;
        /// <summary>
        /// Replaced by a new GUID on every LoadAd, RequestNewAd or RequestAdFromCache call, and
        /// copied to adRecord.Author each time.
        /// </summary>
        private string requestId;

        /// <summary>
        /// Realtime stamp taken when a load request is sent; HandleAdLoaded reports it together
        /// with the current Time.realtimeSinceStartup. For example, a start of 12.0 and a load at
        /// 15.5 send both values.
        /// </summary>
        private float loadStartTime;

        /// <summary>
        /// Starts a show request with no result callback, so the outcome is seen only through the
        /// public Action hooks and the reports.
        /// </summary>
        public void PlayAd()
        {
            RequestAuthorization(null);
        }

        /// <summary>
        /// Sets up this wrapper for the unit in displayRecord. Configure, Configure3 and Bind do
        /// the same steps. Handlers are added with += to the SDK's static events and are not
        /// removed in this class, so each further call adds one more handler per event. Because the
        /// handlers never compare adUnitId, they also react to rewarded events from any unit.
        /// </summary>
        public void Initialize(DisplayRecord displayRecord)
        {
            
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.cqf() + displayRecord.Summarize());
            config = displayRecord;
            // The record must exist before the handlers are attached and LoadAd runs, since both
            // read adRecord.Notes and other fields.
            adRecord = CreateRecord();
            MaxSdkCallbacks.Rewarded.OnAdLoadedEvent += HandleAdLoaded;
            MaxSdkCallbacks.Rewarded.OnAdLoadFailedEvent += HandleAdLoadFailed;
            MaxSdkCallbacks.Rewarded.OnAdDisplayedEvent += HandleAdDisplayed;
            MaxSdkCallbacks.Rewarded.OnAdDisplayFailedEvent += HandleAdDisplayFailed;
            MaxSdkCallbacks.Rewarded.OnAdHiddenEvent += HandleAdHidden;
            MaxSdkCallbacks.Rewarded.OnAdClickedEvent += HandleAdClicked;
            MaxSdkCallbacks.Rewarded.OnAdReceivedRewardEvent += HandleRewardReceived;
            MaxSdkCallbacks.Rewarded.OnAdRevenuePaidEvent += HandleRevenuePaid;
            LoadAd();
        }

        /// <summary>
        /// Format label passed to the TextRecord constructor and sent with load-request and
        /// load-failure reports.
        /// </summary>
        private static readonly string AdFormat = StringTable.col();

        /// <summary>
        /// Writes a log line only; the listener is not stored.
        /// </summary>
        public void RegisterListener(Measurement listener)    
        {
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.HhMEvUwH());
        }

        /// <summary>
        /// Tags the record with the unit id as Title and the EventReporter session, action and
        /// region keys. Reads config.RewardedUnitId, so config must already be set.
        /// </summary>
        private TextRecord CreateRecord()
        {
            return new TextRecord(AdFormat){Title = config.RewardedUnitId,
            Summary = EventReporter.UserKeys.SessionKey.ToString(),
            Notes = EventReporter.EventKeys.ActionKey.ToString(),
            Category = EventReporter.AppKeys.RegionKey};
        }

        /// <summary>
        /// Same flow as the other RequestShow methods. The callback replaces any pending one
        /// without invoking it. When an ad is ready it stays pending for the reward, close or
        /// display-failure handler; otherwise it gets false at once, a new LoadAd starts and a
        /// report is sent.
        /// </summary>
        public void RequestShowLegacy(Action<bool> callback)
        {
            showCallback = callback;

            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.cqg() + GetReference() + StringTable.xhv2sCoZ());
                // In the ready branch the SDK call made here is LoadRewardedAd, and the callback
                // stays stored.
                MaxSdk.LoadRewardedAd(config.RewardedUnitId);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.zWMFHRbq() + GetReference() + StringTable.cqh());
                LoadAd();
                // Not ready: the caller is told false right away and the pending slot is cleared,
                // so a later close event does not call it a second time.
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(adRecord.Notes, placement, requestId, StringTable.wzapj83V());
            }
        }

        /// <summary>
        /// Returns a fixed status string from StringTable.
        /// </summary>
        public string GetStatusText()
        {
            return StringTable.cqk();
        }

        /// <summary>
        /// Same setup steps as Initialize(DisplayRecord).
        /// </summary>
        public void Configure(DisplayRecord displayRecord)
        {
            
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.cqf() + displayRecord.Summarize());
            config = displayRecord;
            adRecord =CreateRecord();
            MaxSdkCallbacks.Rewarded.OnAdLoadedEvent+=HandleAdLoaded;
            MaxSdkCallbacks.Rewarded.OnAdLoadFailedEvent+=HandleAdLoadFailed;
            MaxSdkCallbacks.Rewarded.OnAdDisplayedEvent += HandleAdDisplayed;
            MaxSdkCallbacks.Rewarded.OnAdDisplayFailedEvent+=HandleAdDisplayFailed;
            MaxSdkCallbacks.Rewarded.OnAdHiddenEvent+=HandleAdHidden;
            MaxSdkCallbacks.Rewarded.OnAdClickedEvent+=HandleAdClicked;
            MaxSdkCallbacks.Rewarded.OnAdReceivedRewardEvent+=HandleRewardReceived;
            MaxSdkCallbacks.Rewarded.OnAdRevenuePaidEvent+=HandleRevenuePaid;
            LoadAd();
        }

        /// <summary>
        /// Resolves the pending show request as failed, requests a new ad, then logs and reports
        /// the error with the network, unit and revenue from adInfo. Revenue is formatted with the
        /// invariant culture so a value like 0.0125 keeps its dot in every locale.
        /// </summary>
        private void HandleAdDisplayFailed(string adUnitId, MaxSdkBase.ErrorInfo errorInfo, MaxSdkBase.AdInfo adInfo)
        {
            OnDisplayFailed?.Invoke();
            showCallback?.Invoke(false);
            showCallback = null;
            LoadAd();
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.cqb() + adUnitId + StringTable.zt9gN1he() + errorInfo.ToString() + StringTable.I5DUZFaW() + adInfo.ToString());
            EventReporter.SendDetailedEventC(adRecord.Notes, placement, requestId, errorInfo.ToString(), adInfo.NetworkName,
                adInfo.AdUnitIdentifier, adInfo.Revenue.ToString(CultureInfo.InvariantCulture),
                adRecord.Summary, adRecord.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Same flow as RequestShowLegacy, with the same log and report strings.
        /// </summary>
        public void RequestShowCallback(Action<bool> callback)
        {
            showCallback = callback;

            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.cqg() + GetReference() + StringTable.xhv2sCoZ());
                MaxSdk.LoadRewardedAd(config.RewardedUnitId);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.zWMFHRbq() + GetReference() + StringTable.cqh());
                LoadAd();
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(adRecord.Notes, placement, requestId, StringTable.wzapj83V());
            }
        }

        /// <summary>
        /// Common target of PlayAd, Connect and the three placement entry points. It differs from
        /// the RequestShow methods only in its log and report strings.
        /// </summary>
        public void RequestAuthorization(Action<bool> callback)
        {
            showCallback = callback;

            if (IsAvailable())
            {

                DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.YFnQiDNi());
                MaxSdk.LoadRewardedAd(config.RewardedUnitId);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.cpw());
                LoadAd();
                showCallback?.Invoke(false);
                showCallback = null;
                // The report carries the current placement and requestId, which may still be null
                // before the first load or placement call.
                EventReporter.SendSettingsEvent(adRecord.Notes, placement, requestId, StringTable.GetString46());
            }
        }

        /// <summary>
        /// Raises OnDisplayed and reports the display with the ad's network, unit and revenue; the
        /// pending callback is left for the reward or close handler.
        /// </summary>
        private void HandleAdDisplayed(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            OnDisplayed?.Invoke();
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.cqc() + adUnitId + StringTable.U09uMD2J() + adInfo.ToString());
            EventReporter.SendMissionEventB(adRecord.Notes, placement, requestId, adInfo.NetworkName,
                adInfo.AdUnitIdentifier, adInfo.Revenue.ToString(CultureInfo.InvariantCulture),
                adRecord.Summary, adRecord.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Returns the current record, or a fresh one if none exists yet. The fresh one is not
        /// stored, and building it needs config to be set.
        /// </summary>
        public TextRecord GetAdState()
        {
            return adRecord ?? CreateRecord();
        }

        /// <summary>
        /// Successful load: the retry counter goes back to 0 so the next failure waits 2 seconds
        /// again. The ad's revenue and network name are kept in the record for the amount getters.
        /// </summary>
        private void HandleAdLoaded(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            OnLoaded?.Invoke();
            retryAttempt = 0;
            adRecord.Amount = adInfo.Revenue;
            adRecord.Header = adInfo.NetworkName;
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.QF1QqDrK() + adUnitId + StringTable.U09uMD2J() + adInfo.ToString());
            EventReporter.SendDetailedEventB(adRecord.Notes, placement, requestId, adInfo.NetworkName, 
                adInfo.Revenue.ToString(CultureInfo.InvariantCulture),
                    adInfo.AdUnitIdentifier,
                    adRecord.Summary, adRecord.Category, StringTable.GetString10());
            // Sends the realtime start stamp from the last load request and the current realtime,
            // keyed by the record's Summary and Notes.
            EventReporter.SendFloatEventH(adRecord.Summary, loadStartTime, Time.realtimeSinceStartup, adRecord.Notes);
        }

        /// <summary>
        /// Writes a log line only; the listener is not stored.
        /// </summary>
        public void UnregisterListener(Measurement listener)
        {
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.zRbbYcql());
        }

        /// <summary>
        /// Returns the revenue stored at the last load, but only while the record exists and
        /// IsAvailable is true; otherwise the fixed value -677. IsAvailable logs an error when
        /// config or the unit id is missing.
        /// </summary>
        public double GetRevenue()
        {
            return adRecord != null && IsAvailable() ? adRecord.Amount : -677;
        }

        /// <summary>
        /// On close, the closed callback runs first, then any still-pending show callback gets
        /// false. It is still pending only if no reward event cleared it earlier, so a close
        /// arriving before the reward gives the caller false.
        /// </summary>
        private void HandleAdHidden(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            OnHidden?.Invoke();
            closedCallback?.Invoke();
            closedCallback = null;
            showCallback?.Invoke(false);
            showCallback = null;
            // This value is overwritten by the GUID that LoadAd creates right below, unless the
            // unit id is empty and LoadAd returns early.
            requestId = StringTable.GetString10();
            adRecord.Author = requestId;
            LoadAd();
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.cqi() + adUnitId + StringTable.U09uMD2J() + adInfo.ToString());
        }

        /// <summary>
        /// Stores the placement and close callback, then delegates to RequestAuthorization.
        /// ProcessPayment and LoadWithCallbacks do the same.
        /// </summary>
        public void PrepareAndShow(string placementName, Action<bool> callback, Action onClosed)
        {
            placement = placementName;
            closedCallback = onClosed;
            RequestAuthorization(callback);
        }

        /// <summary>
        /// Same flow as RequestShowLegacy, with its own log and report strings.
        /// </summary>
        public void RequestShowSafe(Action<bool> callback)
        {
            showCallback = callback;

            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.c5xe1xaZ() + GetReference() + StringTable.lHGjoqgy());
                MaxSdk.LoadRewardedAd(config.RewardedUnitId);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.uNrtwsfK() + GetReference() + StringTable.hXkuYeBQ());
                LoadAd();
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(adRecord.Notes, placement, requestId, StringTable._3uTFW3c());
            }
        }

        /// <summary>
        /// Same as GetRevenue, with the fixed fallback 9280 when no record exists or no ad is
        /// ready.
        /// </summary>
        public double GetRevenueEstimate()
        {
            return adRecord != null && IsAvailable() ? adRecord.Amount : 9280;
        }

        /// <summary>
        /// Latest request id; null until the first load request.
        /// </summary>
        public string GetRequestId()
        {
            return requestId;
        }

        /// <summary>
        /// Same setup steps as Initialize(DisplayRecord).
        /// </summary>
        public void Configure3(DisplayRecord displayRecord)
        {
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.cqf() + displayRecord.Summarize());
            config = displayRecord;
            adRecord = CreateRecord();
            MaxSdkCallbacks.Rewarded.OnAdLoadedEvent+=HandleAdLoaded;
            MaxSdkCallbacks.Rewarded.OnAdLoadFailedEvent+=HandleAdLoadFailed;
            MaxSdkCallbacks.Rewarded.OnAdDisplayedEvent += HandleAdDisplayed;
            MaxSdkCallbacks.Rewarded.OnAdDisplayFailedEvent+=HandleAdDisplayFailed;
            MaxSdkCallbacks.Rewarded.OnAdHiddenEvent+=HandleAdHidden;
            MaxSdkCallbacks.Rewarded.OnAdClickedEvent+=HandleAdClicked;
            MaxSdkCallbacks.Rewarded.OnAdReceivedRewardEvent+=HandleRewardReceived;
            MaxSdkCallbacks.Rewarded.OnAdRevenuePaidEvent+=HandleRevenuePaid;
            LoadAd();
        }

        /// <summary>
        /// Same flow as RequestShowLegacy, with its own log and report strings.
        /// </summary>
        public void RequestShowOnce(Action<bool> callback)
        {
            showCallback = callback;
            
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.kjrBbsi9() + GetReference() + StringTable.EWWLlEhR());
                MaxSdk.LoadRewardedAd(config.RewardedUnitId);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.kFPcyciI() + GetReference() + StringTable.CuXo5ZDQ());
                LoadAd();
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(adRecord.Notes, placement, requestId, StringTable.tgCIDqWs());
            }
        }

        /// <summary>
        /// Same as GetAdState: the stored record, or an unstored new one.
        /// </summary>
        public TextRecord GetStatus()
        {
            return adRecord ?? CreateRecord();
        }

        /// <summary>
        /// Same steps as LoadAd but with its own error log and report label. An empty unit id stops
        /// it before any SDK call or id change.
        /// </summary>
        public void RequestNewAd()
        {
            if (string.IsNullOrEmpty(config.RewardedUnitId))
            {
                DebugLogger.LogErrorText(StringTable.anWGcK0m() + GetReference() + StringTable.Ln5kvoj6());
                return;
            }
            // The SDK call made here is ShowRewardedAd; the new requestId, the report and the
            // timing stamp follow it.
            MaxSdk.ShowRewardedAd(config.RewardedUnitId);
            requestId = SessionUtility.GenerateGuidA();
            adRecord.Author = requestId;
            EventReporter.SendSeasonEvent(adRecord.Notes, placement, requestId, 
                adRecord.Summary, adRecord.Title, adRecord.Category, AdFormat, StringTable.WkD4mbxY());
            loadStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Revenue callback: sends the raw double revenue, not a formatted string, to
        /// AnalyticsReporter with the current placement and requestId.
        /// </summary>
        private void HandleRevenuePaid(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.lKpm56Ne() + adUnitId + StringTable.U09uMD2J() + adInfo.ToString());
            AnalyticsReporter.TrackRevenue(adRecord.Notes, placement, requestId,
                adInfo.NetworkName, adInfo.AdUnitIdentifier, adInfo.Revenue,
                adRecord.Summary, adRecord.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Same steps as LoadAd, including the same error log and report label.
        /// </summary>
        public void RequestAdFromCache()
        {
            if (string.IsNullOrEmpty(config.RewardedUnitId))
            {
                DebugLogger.LogErrorText(StringTable.aD5yroMh() + GetReference() + StringTable.cpt());
                return;
            }
            MaxSdk.ShowRewardedAd(config.RewardedUnitId);
            requestId = SessionUtility.GenerateGuidA();
            adRecord.Author = requestId;
            EventReporter.SendSeasonEvent(adRecord.Notes, placement, requestId,
                adRecord.Summary, adRecord.Title, adRecord.Category, AdFormat, StringTable.GetString10());
            loadStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Same flow as RequestShowLegacy, with the same log and report strings.
        /// </summary>
        public void RequestShowWithCallback(Action<bool> callback)
        {
            showCallback = callback;
       
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.cqg() + GetReference() + StringTable.xhv2sCoZ());
                MaxSdk.LoadRewardedAd(config.RewardedUnitId);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.zWMFHRbq() + GetReference() + StringTable.cqh());
                LoadAd();
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(adRecord.Notes, placement, requestId, StringTable.wzapj83V());
            }
        }

        /// <summary>
        /// Readiness check used by the show requests and the amount getters. It returns false and
        /// logs an error when config is null or the unit id is empty; otherwise it asks
        /// MaxSdk.IsRewardedAdReady.
        /// </summary>
        public bool IsAvailable()
        {
            if (config == null || string.IsNullOrEmpty(config.RewardedUnitId)) 
            {
                DebugLogger.LogErrorText(StringTable.aD5yroMh() + GetReference() + StringTable.dzwunqX5());
                return false;
            }

            return MaxSdk.IsRewardedAdReady(config.RewardedUnitId);
        }

        /// <summary>
        /// Same flow as RequestShowSafe.
        /// </summary>
        public void RequestShowChecked(Action<bool> callback)
        {
            showCallback = callback;
            
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.c5xe1xaZ() + GetReference() + StringTable.lHGjoqgy());
                MaxSdk.LoadRewardedAd(config.RewardedUnitId);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.uNrtwsfK() + GetReference() + StringTable.hXkuYeBQ());
                LoadAd();
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(adRecord.Notes, placement, requestId, StringTable._3uTFW3c());
            }
        }

        /// <summary>
        /// Same as PrepareAndShow: stores the placement and close callback, then calls
        /// RequestAuthorization.
        /// </summary>
        public void ProcessPayment(string placementName, Action<bool> callback, Action onClosed)
        {
            placement = placementName;
            closedCallback = onClosed;
            RequestAuthorization(callback);
        }

        /// <summary>
        /// Same flow as RequestShowOnce.
        /// </summary>
        public void RequestShowQueued(Action<bool> callback)
        {
            showCallback = callback;


            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.kjrBbsi9() + GetReference() + StringTable.EWWLlEhR());
                MaxSdk.LoadRewardedAd(config.RewardedUnitId);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.kFPcyciI() + GetReference() + StringTable.CuXo5ZDQ());
                LoadAd();
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(adRecord.Notes, placement, requestId, StringTable.tgCIDqWs());
            }
        }

        /// <summary>
        /// Same as PrepareAndShow.
        /// </summary>
        public void LoadWithCallbacks(string placementName, Action<bool> callback, Action onClosed)
        {
            placement = placementName;
            closedCallback = onClosed;
            RequestAuthorization(callback);
        }

        /// <summary>
        /// Fixed tag used as part of every log line in this class.
        /// </summary>
        public string GetReference()
        {
            return StringTable.GVTLsw3A();
        }

        /// <summary>
        /// Waits the given number of seconds, then calls LoadAd. WaitForSeconds uses scaled game
        /// time, so with Time.timeScale at 0 the load does not happen.
        /// </summary>
        private IEnumerator StartDelayedLoad(float delay)
        {
            yield return new WaitForSeconds(delay);
            LoadAd();
        }

        /// <summary>
        /// Writes a log line only and sets nothing up; the overload taking a DisplayRecord does the
        /// setup.
        /// </summary>
        public void Initialize()
        {
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.svEYrpEW());
        }

        /// <summary>
        /// Same as GetRevenue, with 0 as the fallback.
        /// </summary>
        public double GetAmount()
        {
            return adRecord != null && IsAvailable() ? adRecord.Amount : 0;
        }

        /// <summary>
        /// Needs config to be set, since config is read without a null check. With an empty unit id
        /// it logs and returns, leaving requestId and the timing stamp unchanged.
        /// </summary>
        public void LoadAd()
        {
            if (string.IsNullOrEmpty(config.RewardedUnitId))
            {
                DebugLogger.LogErrorText(StringTable.aD5yroMh() + GetReference() + StringTable.cpt());
                return;
            }
            // The SDK call made here is ShowRewardedAd. A new GUID request id, a report tagged
            // with AdFormat and a fresh realtime stamp follow it, and HandleAdLoaded later uses
            // that stamp.
            MaxSdk.ShowRewardedAd(config.RewardedUnitId);
            requestId = SessionUtility.GenerateGuidA();
            adRecord.Author = requestId;
            EventReporter.SendSeasonEvent(adRecord.Notes, placement, requestId,
                adRecord.Summary, adRecord.Title, adRecord.Category, AdFormat, StringTable.GetString10());
            loadStartTime = Time.realtimeSinceStartup;
        }

        /// <summary>
        /// Same flow as RequestShowSafe.
        /// </summary>
        public void RequestShowRetry(Action<bool> callback)
        {
            showCallback = callback;
            
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.c5xe1xaZ() + GetReference() + StringTable.lHGjoqgy());
                MaxSdk.LoadRewardedAd(config.RewardedUnitId);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.uNrtwsfK() + GetReference() + StringTable.hXkuYeBQ());
                LoadAd();
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(adRecord.Notes, placement, requestId, StringTable._3uTFW3c());
            }
        }

        /// <summary>
        /// Same as PlayAd: a show request with no callback.
        /// </summary>
        public void Connect()
        {
            RequestAuthorization(null);
        }

        /// <summary>
        /// Raises OnClicked and reports the click. The pending callback and the ad state are left
        /// unchanged.
        /// </summary>
        private void HandleAdClicked(string adUnitId, MaxSdkBase.AdInfo adInfo)
        {
            OnClicked?.Invoke();
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.gDYgqiDV() + adUnitId + StringTable.U09uMD2J() + adInfo.ToString());
            EventReporter.SendVideoEventB(adRecord.Notes, placement, requestId, adInfo.NetworkName,
                adInfo.AdUnitIdentifier, adInfo.Revenue.ToString(CultureInfo.InvariantCulture),
                adRecord.Summary);
        }

        /// <summary>
        /// Same setup steps as Initialize(DisplayRecord).
        /// </summary>
        public void Bind(DisplayRecord displayRecord)
        {
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.cqf() + displayRecord.Summarize());
            config = displayRecord;
            adRecord = CreateRecord();
            MaxSdkCallbacks.Rewarded.OnAdLoadedEvent+=HandleAdLoaded;
            MaxSdkCallbacks.Rewarded.OnAdLoadFailedEvent+=HandleAdLoadFailed;
            MaxSdkCallbacks.Rewarded.OnAdDisplayedEvent += HandleAdDisplayed;
            MaxSdkCallbacks.Rewarded.OnAdDisplayFailedEvent+=HandleAdDisplayFailed;
            MaxSdkCallbacks.Rewarded.OnAdHiddenEvent+=HandleAdHidden;
            MaxSdkCallbacks.Rewarded.OnAdClickedEvent+=HandleAdClicked;
            MaxSdkCallbacks.Rewarded.OnAdReceivedRewardEvent+=HandleRewardReceived;
            MaxSdkCallbacks.Rewarded.OnAdRevenuePaidEvent+=HandleRevenuePaid;
            LoadAd();
        }

        /// <summary>
        /// Same check as IsAvailable, with its own error log text.
        /// </summary>
        public bool CanShowAd()
        {
            if (config == null || string.IsNullOrEmpty(config.RewardedUnitId)) 
            {
                DebugLogger.LogErrorText(StringTable.L0wjT5e0() + GetReference() + StringTable.w5Ns24Ri());
                return false;
            }

            return MaxSdk.IsRewardedAdReady(config.RewardedUnitId);
        }

        /// <summary>
        /// The reward resolves the pending show request with true and clears it, so the close that
        /// follows cannot also send false. No new load is started here; HandleAdHidden does that.
        /// </summary>
        private void HandleRewardReceived(string adUnitId, MaxSdkBase.Reward reward, MaxSdkBase.AdInfo adInfo)
        {
            OnRewarded?.Invoke();
            showCallback?.Invoke(true);
            showCallback = null;
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.cpq() + adUnitId + StringTable.jeq3UOGI() + reward.ToString() + StringTable.I5DUZFaW() + adInfo.ToString());
            EventReporter.ObserveEventB(adRecord.Notes, placement, requestId, adInfo.NetworkName, 
                adInfo.AdUnitIdentifier, adInfo.Revenue.ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Same flow as RequestShowSafe.
        /// </summary>
        public void RequestShowReady(Action<bool> callback)
        {
            showCallback = callback;
       
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.c5xe1xaZ() + GetReference() + StringTable.lHGjoqgy());
                MaxSdk.LoadRewardedAd(config.RewardedUnitId);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.uNrtwsfK() + GetReference() + StringTable.hXkuYeBQ());
                LoadAd();
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(adRecord.Notes, placement, requestId, StringTable._3uTFW3c());
            }
        }

        /// <summary>
        /// Same flow as RequestShowLegacy, with its own log and report strings.
        /// </summary>
        public void RequestShowFinal(Action<bool> callback)
        {
            showCallback = callback;
          
            if (IsAvailable())
            {
                DebugLogger.LogInfoPortion(StringTable.nr7SZ9hz() + GetReference() + StringTable.z_8DHloF());
                MaxSdk.LoadRewardedAd(config.RewardedUnitId);
            }
            else
            {
                DebugLogger.LogInfoPortion(StringTable.R_ePZeNU() + GetReference() + StringTable.fXb6L7NC());
                LoadAd();
                showCallback?.Invoke(false);
                showCallback = null;
                EventReporter.SendSettingsEvent(adRecord.Notes, placement, requestId, StringTable.Qzu1OVB4());
            }
        }

        /// <summary>
        /// Each failure schedules another LoadAd, with no cap on the number of tries. The delay is
        /// 2^min(6, attempts): the 1st failure waits 2 s, the 3rd 8 s, and the 6th and later 64 s.
        /// </summary>
        private void HandleAdLoadFailed(string adUnitId, MaxSdkBase.ErrorInfo errorInfo)
        {
            OnLoadFailed?.Invoke();
            DebugLogger.LogInfoPortion(StringTable.aD5yroMh() + GetReference() + StringTable.JenhLStf() + adUnitId + StringTable.zt9gN1he() + errorInfo.ToString());
            retryAttempt++;
            var retryDelay = Math.Pow(2, Math.Min(6, retryAttempt));
            // The retry coroutine is passed to IEnumeratorTool.RegisterCoroutine6.
            IEnumeratorTool.RegisterCoroutine6(StartDelayedLoad((float)retryDelay));
            EventReporter.SendDeckEvent(adRecord.Notes, placement, requestId,
                AdFormat, StringTable.Ppwhh7wJ(), errorInfo.ToString(), config.RewardedUnitId, adRecord.Summary,
                adRecord.Category, StringTable.GetString10());
        }
    }
}
