/*
 * Wraps a single ad unit loader behind session and gateway interfaces. It re-raises the loader's
 * events through public Action fields and reports each one to EventReporter along with the current
 * placement and session id. One of the setup methods, such as InitializeSession or Initialize,
 * must run first: it creates the session id, the TextRecord and the loader and subscribes the
 * private handlers. The show and close calls rely on that setup. When no ad is ready they call
 * Reload, and failures schedule Reload again with a growing delay until a load succeeds.
 */
using System;
using System.Collections;
using System.Globalization;
using UnityEngine;

namespace AdSdk
{
    /// <summary>
    /// Implements two interfaces with several same-bodied method pairs, so either interface's
    /// callers reach the same loader state.
    /// </summary>
    public class SessionClient : IPaymentSession, IPaymentGateway
    {
        public Action Started;

        public Action<long, string> Received;

        public Action Finished;

        public Action Faulted;

        public Action Stopped;

        public Action Paused;

        /// <summary>
        /// Null until a setup method runs; availability checks treat null as not ready, but Reload
        /// and the display paths dereference it directly.
        /// </summary>
        private AdUnitLoader loader = null;

        private Action closedCallback = null;

        /// <summary>
        /// Counts consecutive load failures to size the retry delay, and OnRefreshed sets it back
        /// to zero.
        /// </summary>
        private int retryAttempt = 0;

        private static readonly string UnitName = Strings.StringTable.Yfrg42qZ();

        private string placement;

        private string sessionId;

        /// <summary>
        /// Shared by every handler as the source of the Notes, Summary and Category values sent
        /// with events; a successful load also stores the amount in it.
        /// </summary>
        private TextRecord record = null;

        public SessionClient()
        {
        }

        /// <summary>
        /// Returns the live record once a session exists; before that it returns a fresh
        /// placeholder each call, which is never stored, so edits to it are lost.
        /// </summary>
        public TextRecord GetRecord()
        {
            if (record != null)
            {
                return record;
            }
            return new TextRecord(UnitName) { Summary = EventReporter.UserKeys.DeviceKey.ToString(), Notes = EventReporter.EventKeys.LabelKey.ToString() };
        }

        public TextRecord GetStatus()
        {
            if (record != null)
            {
                return record;
            }
            return new TextRecord(UnitName) { Summary = EventReporter.UserKeys.DeviceKey.ToString(), Notes = EventReporter.EventKeys.LabelKey.ToString() };
        }

        public void HandleAck(DisplayRecord displayRecord)
        {
        }

        public void Configure(DisplayRecord displayRecord)
        {
        }

        /// <summary>
        /// Without cached data from SdkBootstrap it logs and returns a fixed fallback instead of
        /// touching the loader, so it can be called before setup.
        /// </summary>
        public double GetElapsedTime()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(GetReference() + Strings.StringTable.YPBSs6ER());
                return 3552.0;
            }
            return loader.GetAssetDuration();
        }

        /// <summary>
        /// Falls back to 0.0 when there is no cached data. Otherwise it reads the loader's asset
        /// duration, the same value GetElapsedTime returns on that path.
        /// </summary>
        public double GetAmount()
        {
            if (!SdkBootstrap.HasCachedData())
            {
                DebugLogger.LogInfoPortion(GetReference() + Strings.StringTable.npokL0_6());
                return 0.0;
            }
            return loader.GetAssetDuration();
        }

        /// <summary>
        /// If the loader is ready it hands onShown to the loader; otherwise it reloads and reports,
        /// and onShown is dropped rather than invoked.
        /// </summary>
        public void RunWhenConnected(Action onShown)
        {
            if (IsAvailable())
            {
                loader.StartPatching(onShown);
                return;
            }
            Reload();
            EventReporter.SendSettingsEvent(record.Notes, placement, sessionId, Strings.StringTable.WW9L3EB9());
        }

        /// <summary>
        /// Unlike RunWhenConnected, this calls onShown immediately when nothing is ready, so
        /// callers always get a callback on this path. Reload runs before the event is sent, so the
        /// event carries the new session id.
        /// </summary>
        public void Close(Action onShown)
        {
            if (IsAvailable())
            {
                loader.StartPatching(onShown);
                return;
            }
            Reload();
            EventReporter.SendSettingsEvent(record.Notes, placement, sessionId, Strings.StringTable.GetString46());
            onShown?.Invoke();
        }

        public void Open()
        {
            Close(null);
        }

        /// <summary>
        /// Stores the placement before delegating, so every later event, including those from a
        /// reload, is tagged with this page.
        /// </summary>
        public void SetPageAndConnect(string page, Action onShown)
        {
            this.placement = page;
            Close(onShown);
        }

        public void ExecuteCommand(string page, Action onShown)
        {
            this.placement = page;
            Close(onShown);
        }

        /// <summary>
        /// False until a setup method has created the loader, then mirrors its IsReady flag.
        /// </summary>
        public bool IsSessionActive()
        {
            if (loader != null)
            {
                return loader.IsReady;
            }
            return false;
        }

        public bool HasActiveSession()
        {
            if (loader != null)
            {
                return loader.IsReady;
            }
            return false;
        }

        public bool IsAvailable()
        {
            if (loader != null)
            {
                return loader.IsReady;
            }
            return false;
        }

        /// <summary>
        /// Both CloseSession and UnregisterListener forward to the same loader call and ignore the
        /// measurement argument.
        /// </summary>
        public void CloseSession(Measurement measurement)
        {
            loader?.NoOpCallback();
        }

        public void UnregisterListener(Measurement measurement)
        {
            loader?.NoOpCallback();
        }

        /// <summary>
        /// The measurement argument is ignored; this only resets loader state and is skipped when
        /// no loader exists.
        /// </summary>
        public void RegisterListener(Measurement measurement)
        {
            loader?.ResetState();
        }

        public string GetReference()
        {
            return Strings.StringTable.zBKMN2rS();
        }

        /// <summary>
        /// Each call assigns a new session id, a new record and a new loader, replacing whatever
        /// was there; the five methods that follow do the same.
        /// </summary>
        public void InitializeSession()
        {
            this.sessionId = SessionUtility.GenerateGuidA();
            record = new TextRecord
            {
                Author = sessionId,
                Header = UnitName,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.LabelKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
            // Handlers must be attached right after construction so that no loader event before
            // the first show is missed by the reporting below.
            loader = new AdUnitLoader(false);
            loader.Refreshed += OnRefreshed;
            loader.Failed += OnFailed;
            loader.Started += OnStarted;
            loader.SessionSaved += OnSessionSaved;
            loader.Opened += OnOpened;
            loader.MessageLogged += OnMessageLogged;
        }

        public void CreateSession()
        {
            this.sessionId = SessionUtility.GenerateGuidA();
            record = new TextRecord
            {
                Author = sessionId,
                Header = UnitName,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.LabelKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
            loader = new AdUnitLoader(false);
            loader.Refreshed += OnRefreshed;
            loader.Failed += OnFailed;
            loader.Started += OnStarted;
            loader.SessionSaved += OnSessionSaved;
            loader.Opened += OnOpened;
            loader.MessageLogged += OnMessageLogged;
        }

        public void ResetSession()
        {
            this.sessionId = SessionUtility.GenerateGuidA();
            record = new TextRecord
            {
                Author = sessionId,
                Header = UnitName,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.LabelKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
            loader = new AdUnitLoader(false);
            loader.Refreshed += OnRefreshed;
            loader.Failed += OnFailed;
            loader.Started += OnStarted;
            loader.SessionSaved += OnSessionSaved;
            loader.Opened += OnOpened;
            loader.MessageLogged += OnMessageLogged;
        }

        public void RebuildSession()
        {
            this.sessionId = SessionUtility.GenerateGuidA();
            record = new TextRecord
            {
                Author = sessionId,
                Header = UnitName,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.LabelKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
            loader = new AdUnitLoader(false);
            loader.Refreshed += OnRefreshed;
            loader.Failed += OnFailed;
            loader.Started += OnStarted;
            loader.SessionSaved += OnSessionSaved;
            loader.Opened += OnOpened;
            loader.MessageLogged += OnMessageLogged;
        }

        public void BuildSession()
        {
            this.sessionId = SessionUtility.GenerateGuidA();
            record = new TextRecord
            {
                Author = sessionId,
                Header = UnitName,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.LabelKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
            loader = new AdUnitLoader(false);
            loader.Refreshed += OnRefreshed;
            loader.Failed += OnFailed;
            loader.Started += OnStarted;
            loader.SessionSaved += OnSessionSaved;
            loader.Opened += OnOpened;
            loader.MessageLogged += OnMessageLogged;
        }

        public void Initialize()
        {
            this.sessionId = SessionUtility.GenerateGuidA();
            record = new TextRecord
            {
                Author = sessionId,
                Header = UnitName,
                Summary = EventReporter.UserKeys.DeviceKey.ToString(),
                Notes = EventReporter.EventKeys.LabelKey.ToString(),
                Category = EventReporter.AppKeys.RegionKey
            };
            loader = new AdUnitLoader(false);
            loader.Refreshed += OnRefreshed;
            loader.Failed += OnFailed;
            loader.Started += OnStarted;
            loader.SessionSaved += OnSessionSaved;
            loader.Opened += OnOpened;
            loader.MessageLogged += OnMessageLogged;
        }

        /// <summary>
        /// A successful load raises Started, clears the failure count so the next failure waits
        /// only 2 seconds, and records the amount before reporting.
        /// </summary>
        private void OnRefreshed()
        {
            Started?.Invoke();
            retryAttempt = 0;
            record.Amount = GetAmount();
            EventReporter.SendDetailedEventB(record.Notes, placement, sessionId, UnitName, GetAmount().ToString(CultureInfo.InvariantCulture), Strings.StringTable.GetString10(), record.Summary, record.Category, Strings.StringTable.GetString10());
        }

        /// <summary>
        /// Raises Received with the loader's code and message, then schedules a reload through a
        /// coroutine instead of retrying at once.
        /// </summary>
        private void OnFailed(long code, string message)
        {
            Received?.Invoke(code, message);
            retryAttempt++;
            // Exponential backoff capped at 2^6: attempt 1 waits 2 s, attempt 3 waits 8 s, and
            // attempt 6 or any later one waits 64 s.
            double a = Math.Pow(2.0, Math.Min(6, retryAttempt));
            IEnumeratorTool.RegisterCoroutine6(ReloadAfterDelay((float)a));
            EventReporter.SendDeckEvent(record.Notes, placement, sessionId, UnitName, Strings.StringTable.Ppwhh7wJ(), string.Format(Strings.StringTable.cgp(), code, message), Strings.StringTable.GetString10(), record.Summary, record.Category, Strings.StringTable.GetString10());
        }

        /// <summary>
        /// Raises Finished, reports the event and tracks revenue with the current amount, then has
        /// SdkBootstrap log its stored count.
        /// </summary>
        private void OnStarted()
        {
            Finished?.Invoke();
            EventReporter.SendMissionEventB(record.Notes, placement, sessionId, UnitName, Strings.StringTable.GetString10(), GetAmount().ToString(CultureInfo.InvariantCulture), record.Summary, record.Category, Strings.StringTable.GetString10());
            AnalyticsReporter.TrackRevenue(record.Notes, placement, sessionId, UnitName, Strings.StringTable.GetString10(), GetAmount(), record.Summary, record.Category, Strings.StringTable.GetString10());
            SdkBootstrap.LogStoredCount();
        }

        /// <summary>
        /// Raises Stopped, then the stored close callback if one is set.
        /// </summary>
        private void OnSessionSaved()
        {
            this.Stopped?.Invoke();
            closedCallback?.Invoke();
        }

        /// <summary>
        /// Raises Paused and reports a video event with the current amount.
        /// </summary>
        private void OnOpened()
        {
            this.Paused?.Invoke();
            EventReporter.SendVideoEventB(record.Notes, placement, sessionId, UnitName, Strings.StringTable.GetString10(), GetAmount().ToString(CultureInfo.InvariantCulture), record.Summary);
        }

        /// <summary>
        /// Raises Faulted and forwards the loader's message text in the report.
        /// </summary>
        private void OnMessageLogged(string message)
        {
            Faulted?.Invoke();
            EventReporter.SendDetailedEventC(record.Notes, placement, sessionId, message, UnitName, Strings.StringTable.GetString10(), GetAmount().ToString(CultureInfo.InvariantCulture), record.Summary, record.Category, Strings.StringTable.GetString10());
        }

        /// <summary>
        /// Waits in scaled game time through WaitForSeconds, so a paused or zero time scale delays
        /// the retry.
        /// </summary>
        private IEnumerator ReloadAfterDelay(float seconds)
        {
            yield return new WaitForSeconds(seconds);
            Reload();
        }

        /// <summary>
        /// Requires a completed setup, since it uses both loader and record without null checks.
        /// </summary>
        private void Reload()
        {
            loader.TrySendNext();
            // Every reload starts a new session id and writes it into record.Author, so events
            // after this point are grouped apart from the failed attempt.
            sessionId = SessionUtility.GenerateGuidA();
            record.Author = sessionId;
            EventReporter.SendSeasonEvent(record.Notes, placement, sessionId, record.Summary, record.Title, record.Category, record.Header, Strings.StringTable.GetString10());
        }
    }
}
