/*
 * Wraps an AdUnitLoader and turns its lifecycle events into public Action callbacks and analytics
 * reports. Initialize must run first: it creates the tracking record and the loader, and
 * subscribes the handlers. Most other members read `loader` or `record` without a null check. Show
 * requests (ProcessPayment and the StartPage variants) store the placement and a close callback,
 * then go through RequestAuthorization. That method either hands the caller's callback to the
 * loader, or starts a reload and reports why it could not proceed. Load failures schedule a
 * delayed Reload with exponential backoff. Each Reload issues a new request id that later events
 * carry.
 */
namespace AdSdk
{
    using Strings;
    using System;
    using System.Collections;
    using System.Globalization;
    using UnityEngine;

    public class SessionTracker : IPaymentProcessor, IPaymentGateway
    {
        /// <summary>
        /// Computed once per type. It is stored as the record's Header and passed as the source
        /// argument of every event sent here.
        /// </summary>
        private static readonly string SourceName = StringTable.GetSourceName();

        /// <summary>
        /// The public callbacks map onto loader events in this order: OnSuccess on Refreshed,
        /// OnProgress on Failed, OnCompleted on Started, OnStarted on MessageLogged, OnCanceled on
        /// SessionSaved, OnPaused on Opened. The callback names do not match the events that raise
        /// them, so go by the handler bodies.
        /// </summary>
        public Action OnSuccess;
        public Action<long, string> OnProgress;
        public Action OnCompleted;
        public Action OnStarted;
        public Action OnCanceled;
        public Action OnPaused;
        /// <summary>
        /// Stays null until Initialize runs. The availability checks test for null, but Reload,
        /// GetAmount and the GetElapsed methods do not.
        /// </summary>
        private AdUnitLoader loader;
        /// <summary>
        /// Set by each show request and invoked from HandleClosed. It is never cleared, so it stays
        /// in place until the next show request overwrites it.
        /// </summary>
        private Action closeCallback;
        /// <summary>
        /// Counts consecutive load failures and sets the retry delay. HandleLoaded resets it to
        /// zero.
        /// </summary>
        private int retryAttempt;
        /// <summary>
        /// Null until a show request sets it. Events sent before then carry a null placement.
        /// </summary>
        private string placement;
        /// <summary>
        /// Regenerated by Initialize and by every Reload. It is copied into record.Author so the
        /// record and the events agree.
        /// </summary>
        private string requestId;
        private TextRecord record;

        /// <summary>
        /// Each call replaces the request id, the record and the loader, and subscribes the seven
        /// handlers to the new loader.
        /// </summary>
        public void Initialize()
        {
            this.requestId = SessionUtility.GenerateGuidA();
            // Notes and Summary come from EventReporter keys and are passed to every event.
            // Category and Title are never assigned in this class, so events send the TextRecord
            // defaults for them.
            this.record = new TextRecord { Author = this.requestId, Header = SourceName, Summary = EventReporter.UserKeys.DeviceKey.ToString(), Notes = EventReporter.EventKeys.ActionKey.ToString() };
            this.loader = new AdUnitLoader(false);
            this.loader.Refreshed += new Action(this.HandleLoaded);
            this.loader.Failed += new Action<long, string>(this.HandleLoadFailed);
            this.loader.Started += new Action(this.HandleStarted);
            this.loader.SessionSaved += new Action(this.HandleClosed);
            this.loader.Opened += new Action(this.HandleOpened);
            this.loader.MessageLogged += new Action<string>(this.HandleMessageLogged);
            this.loader.Finished += new Action(this.HandleFinished);
        }

        /// <summary>
        /// This and the other InitializeSession variants only delegate to Initialize.
        /// </summary>
        public void InitializeSession()
        {
            this.Initialize();
        }

        public void InitializeSessionB()
        {
            this.Initialize();
        }

        public void InitializeSessionC()
        {
            this.Initialize();
        }

        public void InitializeSessionE()
        {
            this.Initialize();
        }

        /// <summary>
        /// After Initialize this returns the shared record. Before Initialize, each call builds a
        /// new, unstored record with the same Summary and Notes but no Author. Changes made to that
        /// record are therefore lost.
        /// </summary>
        public TextRecord GetStatus()
        {
            return ((this.record != null) ? this.record : new TextRecord(SourceName) { Summary = EventReporter.UserKeys.DeviceKey.ToString(), Notes = EventReporter.EventKeys.ActionKey.ToString() });
        }

        /// <summary>
        /// Delegates to GetStatus, so it follows the same pre-Initialize behaviour.
        /// </summary>
        public TextRecord GetOrCreateContextB()
        {
            return this.GetStatus();
        }

        /// <summary>
        /// Runs when the loader raises Refreshed. It notifies listeners, clears the failure count
        /// so the next failure waits only 2 seconds, caches the current amount in the record, and
        /// reports the load. GetAmount is evaluated twice here, and either call returns 0 while
        /// SdkBootstrap has no cached data.
        /// </summary>
        private void HandleLoaded()
        {
            this.OnSuccess?.Invoke();
            this.retryAttempt = 0;
            this.record.Amount = this.GetAmount();
            EventReporter.SendDetailedEventB(this.record.Notes, this.placement, this.requestId, SourceName, this.GetAmount().ToString(CultureInfo.InvariantCulture), StringTable.GetString10(), this.record.Summary, this.record.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Runs when the loader raises Failed. It forwards the code and message to OnProgress,
        /// schedules a retry, and reports the failure with the code and message formatted into one
        /// string.
        /// </summary>
        private void HandleLoadFailed(long code, string message)
        {
            this.OnProgress?.Invoke(code, message);
            this.retryAttempt++;
            // The exponent is capped at 6. Attempt 1 waits 2 s, attempt 3 waits 8 s, and attempt 6
            // or later waits 64 s. Each later failure increments the counter again but no longer
            // raises the delay.
            double delay = Math.Pow(2d, Math.Min(6, this.retryAttempt));
            // The retry runs as a coroutine, so Reload happens later on the main loop rather than
            // inside this handler.
            IEnumeratorTool.RegisterCoroutine6(this.RetryAfterDelay((float) delay));
            EventReporter.SendDeckEvent(this.record.Notes, this.placement, this.requestId, SourceName, StringTable.GetFailureLabel(), string.Format(StringTable.GetErrorFormat(), code, message), StringTable.GetString10(), this.record.Summary, this.record.Category, StringTable.GetString10());
        }

        /// <summary>
        /// Runs when the loader raises Started. It notifies OnCompleted, records revenue with the
        /// current GetAmount value, sends a second event with that value as invariant-culture text,
        /// and then asks SdkBootstrap to log its stored count.
        /// </summary>
        private void HandleStarted()
        {
            this.OnCompleted?.Invoke();
            AnalyticsReporter.TrackRevenue(this.record.Notes, this.placement, this.requestId, SourceName, StringTable.GetString10(), this.GetAmount(), this.record.Summary, this.record.Category, StringTable.GetString10());
            EventReporter.SendMissionEventB(this.record.Notes, this.placement, this.requestId, SourceName, StringTable.GetString10(), this.GetAmount().ToString(CultureInfo.InvariantCulture), this.record.Summary, this.record.Category, StringTable.GetString10());
            SdkBootstrap.LogStoredCount();
        }

        /// <summary>
        /// Runs when the loader raises SessionSaved. OnCanceled fires before the caller's close
        /// callback. Because the callback is not cleared, another SessionSaved before the next show
        /// request invokes it again.
        /// </summary>
        private void HandleClosed()
        {
            this.OnCanceled?.Invoke();
            this.closeCallback?.Invoke();
        }

        /// <summary>
        /// Runs when the loader raises Opened. It notifies OnPaused and reports the event with the
        /// current amount.
        /// </summary>
        private void HandleOpened()
        {
            this.OnPaused?.Invoke();
            EventReporter.SendVideoEventB(this.record.Notes, this.placement, this.requestId, SourceName, StringTable.GetString10(), this.GetAmount().ToString(CultureInfo.InvariantCulture), this.record.Summary);
        }

        /// <summary>
        /// Runs when the loader raises MessageLogged. The loader's message is included in the
        /// event, but listeners on OnStarted receive no arguments.
        /// </summary>
        private void HandleMessageLogged(string message)
        {
            this.OnStarted?.Invoke();
            EventReporter.SendDetailedEventC(this.record.Notes, this.placement, this.requestId, message, SourceName, StringTable.GetString10(), this.GetAmount().ToString(CultureInfo.InvariantCulture), this.record.Summary, this.record.Category, StringTable.GetString10());
        }

        /// <summary>
        /// The only handler that raises no public callback. It only reports.
        /// </summary>
        private void HandleFinished()
        {
            EventReporter.ObserveEventB(this.record.Notes, this.placement, this.requestId, SourceName, StringTable.GetString10(), this.GetAmount().ToString(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Asks the loader to try again, then rotates the request id. The reload event below
        /// therefore already carries the new id, and record.Author is kept in step. Requires
        /// Initialize to have run.
        /// </summary>
        private void Reload()
        {
            this.loader.TrySendNext();
            this.requestId = SessionUtility.GenerateGuidA();
            this.record.Author = this.requestId;
            EventReporter.SendSeasonEvent(this.record.Notes, this.placement, this.requestId, this.record.Summary, this.record.Title, this.record.Category, this.record.Header, StringTable.GetString10());
        }

        /// <summary>
        /// WaitForSeconds uses scaled game time. When Time.timeScale is 0 the retry waits until
        /// time resumes.
        /// </summary>
        private IEnumerator RetryAfterDelay(float delay)
        {
            yield return new WaitForSeconds(delay);
            this.Reload();
        }

        /// <summary>
        /// Returns false before Initialize instead of throwing. The show paths use this method as
        /// their readiness gate.
        /// </summary>
        public bool IsAvailable()
        {
            return ((this.loader != null) && this.loader.IsReady);
        }

        /// <summary>
        /// The IsConnected variants through IsConnectedJ repeat the IsAvailable check exactly.
        /// </summary>
        public bool IsConnected()
        {
            return ((this.loader != null) && this.loader.IsReady);
        }

        public bool IsConnectedB()
        {
            return ((this.loader != null) && this.loader.IsReady);
        }

        public bool IsConnectedC()
        {
            return ((this.loader != null) && this.loader.IsReady);
        }

        public bool IsConnectedD()
        {
            return ((this.loader != null) && this.loader.IsReady);
        }

        public bool IsConnectedE()
        {
            return ((this.loader != null) && this.loader.IsReady);
        }

        public bool IsConnectedF()
        {
            return ((this.loader != null) && this.loader.IsReady);
        }

        public bool IsConnectedG()
        {
            return ((this.loader != null) && this.loader.IsReady);
        }

        public bool IsConnectedH()
        {
            return ((this.loader != null) && this.loader.IsReady);
        }

        public bool IsConnectedI()
        {
            return ((this.loader != null) && this.loader.IsReady);
        }

        public bool IsConnectedJ()
        {
            return ((this.loader != null) && this.loader.IsReady);
        }

        /// <summary>
        /// When ready, the caller's callback goes to the loader, and the loader decides when and
        /// with what value it runs. When not ready, a Reload starts loading again, a not-ready
        /// reason is reported, and the callback gets false at once. A null callback is allowed on
        /// that path.
        /// </summary>
        public void RequestAuthorization(Action<bool> callback)
        {
            if (this.IsAvailable())
            {
                this.loader.CheckForUpdates(callback);
            }
            else
            {
                this.Reload();
                EventReporter.SendSettingsEvent(this.record.Notes, this.placement, this.requestId, StringTable.GetString46());
                callback?.Invoke(false);
            }
        }

        /// <summary>
        /// Same readiness gate as RequestAuthorization. On the not-ready path the callback is not
        /// invoked at all, so callers get no answer until they ask again.
        /// </summary>
        public void RequestConnectB(Action<bool> callback)
        {
            if (this.IsAvailable())
            {
                this.loader.CheckForUpdates(callback);
            }
            else
            {
                this.Reload();
                EventReporter.SendSettingsEvent(this.record.Notes, this.placement, this.requestId, StringTable.GetString46());
            }
        }

        /// <summary>
        /// Same as RequestConnectB except for the reason text reported when not ready. ConnectC and
        /// ConnectE send this same text.
        /// </summary>
        public void RequestConnect(Action<bool> callback)
        {
            if (this.IsAvailable())
            {
                this.loader.CheckForUpdates(callback);
            }
            else
            {
                this.Reload();
                EventReporter.SendSettingsEvent(this.record.Notes, this.placement, this.requestId, StringTable.GetNotReadyReason());
            }
        }

        public void ConnectC(Action<bool> callback)
        {
            if (this.IsAvailable())
            {
                this.loader.CheckForUpdates(callback);
            }
            else
            {
                this.Reload();
                EventReporter.SendSettingsEvent(this.record.Notes, this.placement, this.requestId, StringTable.GetNotReadyReason());
            }
        }

        public void ConnectE(Action<bool> callback)
        {
            if (this.IsAvailable())
            {
                this.loader.CheckForUpdates(callback);
            }
            else
            {
                this.Reload();
                EventReporter.SendSettingsEvent(this.record.Notes, this.placement, this.requestId, StringTable.GetNotReadyReason());
            }
        }

        /// <summary>
        /// ConnectB and ConnectD report a third reason text when not ready. Otherwise they match
        /// RequestConnect, including not invoking the callback.
        /// </summary>
        public void ConnectB(Action<bool> callback)
        {
            if (this.IsAvailable())
            {
                this.loader.CheckForUpdates(callback);
            }
            else
            {
                this.Reload();
                EventReporter.SendSettingsEvent(this.record.Notes, this.placement, this.requestId, StringTable.GetNotReadyReasonB());
            }
        }

        public void ConnectD(Action<bool> callback)
        {
            if (this.IsAvailable())
            {
                this.loader.CheckForUpdates(callback);
            }
            else
            {
                this.Reload();
                EventReporter.SendSettingsEvent(this.record.Notes, this.placement, this.requestId, StringTable.GetNotReadyReasonB());
            }
        }

        /// <summary>
        /// Connect and the Reconnect variants pass a null callback. When ready the loader receives
        /// null. When not ready the call only triggers a Reload and a report.
        /// </summary>
        public void Connect()
        {
            this.RequestAuthorization(null);
        }

        public void Reconnect()
        {
            this.RequestAuthorization(null);
        }

        public void ReconnectB()
        {
            this.RequestAuthorization(null);
        }

        public void ReconnectC()
        {
            this.RequestAuthorization(null);
        }

        public void ReconnectD()
        {
            this.RequestAuthorization(null);
        }

        public void ReconnectE()
        {
            this.RequestAuthorization(null);
        }

        public void ReconnectF()
        {
            this.RequestAuthorization(null);
        }

        public void ReconnectG()
        {
            this.RequestAuthorization(null);
        }

        public void ReconnectI()
        {
            this.RequestAuthorization(null);
        }

        public void ReconnectJ()
        {
            this.RequestAuthorization(null);
        }

        /// <summary>
        /// Placement and close callback are stored before the readiness check, so the not-ready
        /// report and any later loader events already carry this placement. Calling this with a
        /// null onClose removes a previous close callback.
        /// </summary>
        public void ProcessPayment(string placementName, Action<bool> callback, Action onClose)
        {
            this.closeCallback = onClose;
            this.placement = placementName;
            this.RequestAuthorization(callback);
        }

        /// <summary>
        /// The StartPage variants are identical to ProcessPayment.
        /// </summary>
        public void StartPage(string placementName, Action<bool> callback, Action onClose)
        {
            this.closeCallback = onClose;
            this.placement = placementName;
            this.RequestAuthorization(callback);
        }

        public void StartPageB(string placementName, Action<bool> callback, Action onClose)
        {
            this.closeCallback = onClose;
            this.placement = placementName;
            this.RequestAuthorization(callback);
        }

        public void StartPageC(string placementName, Action<bool> callback, Action onClose)
        {
            this.closeCallback = onClose;
            this.placement = placementName;
            this.RequestAuthorization(callback);
        }

        public void StartPageE(string placementName, Action<bool> callback, Action onClose)
        {
            this.closeCallback = onClose;
            this.placement = placementName;
            this.RequestAuthorization(callback);
        }

        public void StartPageF(string placementName, Action<bool> callback, Action onClose)
        {
            this.closeCallback = onClose;
            this.placement = placementName;
            this.RequestAuthorization(callback);
        }

        /// <summary>
        /// Returns the loader's asset duration only after SdkBootstrap reports cached data.
        /// Otherwise it logs the reference text plus a message and returns 0. The handlers use this
        /// value for record.Amount and for their reports.
        /// </summary>
        public double GetAmount()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageE());
                return 0d;
            }
            return this.loader.GetAssetDuration();
        }

        /// <summary>
        /// Uses the same guard as GetAmount. When there is no cached data, each GetElapsed variant
        /// returns its own fixed constant and logs one of several message texts. Only the
        /// cached-data path returns a real loader value.
        /// </summary>
        public double GetElapsed()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessage());
                return -2320d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedB()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageB());
                return -7049d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedC()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageC());
                return -9184d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedD()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageB());
                return -1888d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedE()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageC());
                return 7364d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedF()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageB());
                return 5064d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedG()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageD());
                return -1715d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedH()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageD());
                return -25d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedI()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageC());
                return -7285d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedJ()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageD());
                return 2676d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedK()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageE());
                return -780d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedL()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessage());
                return -9830d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedM()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageE());
                return 7910d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedN()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessage());
                return -845d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedO()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageE());
                return 313d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedP()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageE());
                return 5513d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedQ()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageB());
                return 4136d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedR()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessage());
                return 426d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedS()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageD());
                return -2533d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedT()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessage());
                return -8394d;
            }
            return this.loader.GetAssetDuration();
        }

        public double GetElapsedU()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(this.GetReference() + StringTable.GetNotReadyMessageD());
                return -6429d;
            }
            return this.loader.GetAssetDuration();
        }

        /// <summary>
        /// Used as the prefix of every not-ready log line written by GetAmount and the GetElapsed
        /// methods.
        /// </summary>
        public string GetReference()
        {
            return StringTable.GetReferenceText();
        }

        public string GetVersionLabel()
        {
            return StringTable.GetVersionText();
        }

        public string GetLabelE()
        {
            return StringTable.GetVersionText();
        }

        public string GetLabel()
        {
            return StringTable.GetLabelText();
        }

        public string GetLabelC()
        {
            return StringTable.GetLabelText();
        }

        public string GetLabelD()
        {
            return StringTable.GetLabelText();
        }

        public string GetLabelI()
        {
            return StringTable.GetLabelText();
        }

        public string GetLabelB()
        {
            return StringTable.GetLabelTextB();
        }

        public string GetLabelG()
        {
            return StringTable.GetLabelTextB();
        }

        public string GetLabelH()
        {
            return StringTable.GetLabelTextB();
        }

        /// <summary>
        /// Returns the same reference text as GetReference, not a label text.
        /// </summary>
        public string GetLabelF()
        {
            return StringTable.GetReferenceText();
        }

        /// <summary>
        /// Accepts a DisplayRecord and does nothing with it. OnStatusB behaves the same way.
        /// </summary>
        public void Configure(DisplayRecord displayRecord)
        {
        }

        public void OnStatusB(DisplayRecord displayRecord)
        {
        }

        /// <summary>
        /// The listener and OnMessage methods below accept a Measurement and have empty bodies.
        /// None of them affect the loader, the record or the callbacks.
        /// </summary>
        public void RegisterListener(Measurement measurement)
        {
        }

        public void UnregisterListener(Measurement measurement)
        {
        }

        public void OnMessage(Measurement measurement)
        {
        }

        public void OnMessageB(Measurement measurement)
        {
        }

        public void OnMessageC(Measurement measurement)
        {
        }

        public void OnMessageD(Measurement measurement)
        {
        }

        public void OnMessageE(Measurement measurement)
        {
        }

        public void OnMessageF(Measurement measurement)
        {
        }

        public void OnMessageG(Measurement measurement)
        {
        }

        public void OnMessageH(Measurement measurement)
        {
        }

        public void OnMessageI(Measurement measurement)
        {
        }

        public void OnMessageJ(Measurement measurement)
        {
        }

        public void OnMessageM(Measurement measurement)
        {
        }

        public void OnMessageN(Measurement measurement)
        {
        }

        public void OnMessageO(Measurement measurement)
        {
        }
    }
}
