using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using OPS.Obfuscator.Attribute;
using AdSdk;
using Unity.Advertisement.IosSupport;
using UnityEngine;
using Application = UnityEngine.Application;

namespace AdSdk
{
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public partial class AdUnitLoader
    {
        private MediaPlayerBase connection;
        private Queue<ReportModels.Envelope> cachedReports;
        private MediaPlayerBase environment;
        private string pendingToken;
        private string statusText;
        private Queue<string> deferredDeletes;
        private ReportModels.Envelope currentRecord;
        private SiteConfig fileStore;
        private string lastResponse;
        private WebPlayerBridge downloader;
        private Action<bool> completionCallback;
        private Action onReady;
        private bool isAborted;
        private bool isBusy;

        public void RemoveFinished(Action handler)
        {
            Finished -= handler;
        }

        public event Action Finished;

        public void AddFinished(Action handler)
        {
            Finished += handler;
        }

        public void QueueCallback(Action callback)
        {
            Initialize(callback);
        }

        public void CheckForUpdates(Action<bool> callback = null)
        {
            StartSync(callback);
        }

        public void RunOnMainThread(Action callback)
        {
            Initialize(callback);
        }

        public void OnInitialized()
        {
        }

        public void CheckForUpdatesAsync(Action<bool> callback = null)
        {
            StartSync(callback);
        }

        public void RunOnMainThreadDeferred(Action callback)
        {
            Initialize(callback);
        }

        public void ResetState()
        {
        }

        public void OnIdle2()
        {
        }

        public void OnResumeUpdate()
        {
        }

        private void OnBytesProgress(float progress)
        {
        }

        private void OnProgressChanged(float progress)
        {
        }

        private void FinishUpdate()
        {
            if (isAborted == false)
            {
                ResetAfterCompletion(false);
            }

            onReady?.Invoke();
            SessionSaved?.Invoke();
            CoroutineManager.Instance.StartRoutine(WaitForSend());
        }

        public void AddErrorListener(Action<long, string> listener)
        {
            Failed += listener;
        }

        public void RemoveErrorListener(Action<long, string> listener)
        {
            Failed -= listener;
        }

        public void StartPatching(Action callback)
        {
            onReady = callback;

            if (IsReady)
            {
                downloader.UseAlternateSource = true;
                downloader.Initialize();
                RefreshPlayer(false);
            }
            else
            {
                onReady?.Invoke();
                TrySendNext();
            }
        }

        public void BeginPatching(Action callback)
        {
            onReady = callback;

            if (IsReady)
            {
                downloader.UseAlternateSource = true;
                downloader.Initialize();
                RefreshPlayer(false);
            }
            else
            {
                onReady?.Invoke();
                TrySendNext();
            }
        }

        public void ContinueUpdate()
        {
            if (hasManifest && !isBusy)
            {
                global::Logger.Log($"Cannot show the fail(banner) if a fresh forbidden material is already present.");
                return;
            }

            SendConfigRequest();
            isAborted = false;
        }

        public void AddPrepared(Action handler)
        {
            Started += handler;
        }

        public void RemovePrepared(Action handler)
        {
            Started -= handler;
        }

        public void AddLinkHandler(Action handler)
        {
            Opened += handler;
        }

        public void RemoveLinkHandler(Action handler)
        {
            Opened -= handler;
        }

        public void AttachMessageHandler(Action<string> handler)
        {
            MessageLogged += handler;
        }

        public void RemoveMessageHandler(Action<string> handler)
        {
            MessageLogged -= handler;
        }

        #region Misc

        private void NotifyMessage2(string message)
        {
            MessageLogged?.Invoke(message);
        }

        public void DetachMessageHandler(Action<string> handler)
        {
            MessageLogged -= handler;
        }

        public void RegisterMessageHandler(Action<string> handler)
        {
            MessageLogged += handler;
        }

        private void RaiseMessage(string message)
        {
            MessageLogged?.Invoke(message);
        }

        public void AddMessageHandler(Action<string> handler)
        {
            MessageLogged += handler;
        }

        public void SubscribeMessage(Action<string> handler)
        {
            MessageLogged += handler;
        }

        public void AppendErrorListener(Action<long, string> listener)
        {
            Failed += listener;
        }

        public void AddCompleteHandler(Action handler)
        {
            SessionSaved += handler;
        }

        #endregion

        private bool hasManifest = false;

        public void LoadManifestFromJson(string json)
        {
            ReportModels.Envelope envelope;
            try
            {
                envelope = Newtonsoft.Json.JsonConvert.DeserializeObject<ReportModels.Envelope>(json);
            }
            catch (Exception)
            {
                Debug.LogError("Неверный формат строки полного JSON!");
                return;
            }


            global::Logger.Dump(envelope.Title);
            global::Logger.Dump(envelope.Sections[0].Items[0].Config);
            SetManifest(envelope);

            cachedReports.Enqueue(envelope);

            if (cachedReports.Count > MaxCachedReports)
            {
                cachedReports.Dequeue();
            }

            PlayerPrefs.SetString(LastRecordPrefsKey, json);
        }

        private void ProcessManifest(bool success, string json, long code)
        {
            global::Logger.Info(string.Format(Strings.StringTable.ManifestResultFormat(), success, json, code));
            ReportModels.Envelope envelope;
            if (!success || string.IsNullOrEmpty(json))
            {
                if (cachedReports.Count > 0)
                {
                    ReportModels.Envelope cached = cachedReports.Peek();
                    SetManifest(cached);
                    global::Logger.Log(Strings.StringTable.CachedManifestLogPrefix() + JsonConvert.SerializeObject(cached));
                    return;
                }

                Failed?.Invoke(code, json);
                return;
            }

            try
            {
                var parameters = new Dictionary<string, string>
                {
                    { Strings.StringTable.ResponseParamKey(), json },
                    { Strings.StringTable.CodeParamKey(), code.ToString() }
                };
                AnalyticsReporter.DispatchBatched(Strings.StringTable.ManifestReceivedEvent(), parameters);
                envelope = JsonConvert.DeserializeObject<ReportModels.Envelope>(json);
            }
            catch (Exception ex)
            {
                global::Logger.Error(Strings.StringTable.ManifestParseErrorPrefix() + ex.Message);
                Failed?.Invoke(code, json);
                var errorParameters = new Dictionary<string, string>
                {
                    { Strings.StringTable.InvalidResponseParamKey(), json }
                };
                AnalyticsReporter.DispatchBatched(Strings.StringTable.ManifestParseFailedEvent(), errorParameters);
                return;
            }

            global::Logger.Dump(envelope.Title);
            global::Logger.Dump(envelope.Sections[0].Items[0].Config);
            global::Logger.Log(Strings.StringTable.ManifestVersionLogPrefix() + envelope.Sections[0].Version);
            PlayerPrefs.SetString(LastRecordPrefsKey, json);
            SetManifest(envelope);
            cachedReports.Enqueue(envelope);
            if (cachedReports.Count > MaxCachedReports)
            {
                cachedReports.Dequeue();
            }
        }

        private void EnableManualMode()
        {
            isAborted = true;
            ResetAfterCompletion(true);
        }

        private void DeleteStaleFiles()
        {
            if (fileStore != null)
            {
                List<string> lines = fileStore.CollectEntryLines(Strings.StringTable.StaleEntriesKey(), false);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.StaleEntryLogPrefix() + url);
                }
            }
        }

        private string GetFirstFileName()
        {
            if (currentRecord != null && currentRecord.Sections.Length != 0 && currentRecord.Sections[0].Items.Length != 0)
            {
                string name = currentRecord.Sections[0].Items[0].FileName;
                global::Logger.Log(Strings.StringTable.FirstNameLogPrefix() + name);
                return name;
            }

            return Strings.StringTable.DefaultFirstName();
        }

        private void DeleteOptionalFiles(bool includeOptional)
        {
            if (fileStore != null)
            {
                List<string> lines = fileStore.CollectEntryLines(Strings.StringTable.OptionalEntriesKey(), includeOptional);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.OptionalEntryLogPrefix() + url);
                }
            }
        }

        private void ForceManualMode()
        {
            isAborted = true;
            ResetAfterCompletion(true);
        }

        private void ApplyPendingFiles()
        {
            Started?.Invoke();
            if (fileStore != null)
            {
                GetProgressValue();
                foreach (string page in fileStore.PageNames)
                {
                    string url = ResolveUrlPlaceholders(page);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.PendingPageLogPrefix() + url);
                }

                List<string> lines = fileStore.CollectEntryLines(Strings.StringTable.PendingEntriesKey(), false);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.PendingEntryLogPrefix() + url);
                }
            }
        }

        private string GetLatestVersion()
        {
            if (currentRecord != null && currentRecord.Sections.Length != 0)
            {
                string version = currentRecord.Sections[0].Version;
                global::Logger.Log(Strings.StringTable.LatestVersionLogPrefix() + version);
                return version;
            }

            return Strings.StringTable.GetString10();
        }

        private void SetManifest(ReportModels.Envelope envelope)
        {
            currentRecord = envelope;
            if (envelope.Sections.Length != 0 && envelope.Sections[0].Items.Length != 0)
            {
                hasManifest = true;
                SiteConfig config = SiteConfig.ParseConfigString(envelope.Sections[0].Items[0].Config);
                fileStore = config;
                downloader.PlayMediaWithCallbackOverride(fileStore.GetDefaultActiveName(), fileStore.GetTopFallbackName(), SelectPatchEntry);
            }
        }

        private void ApplyCurrentFiles()
        {
            Started?.Invoke();
            if (fileStore != null)
            {
                GetProgressValue();
                foreach (string page in fileStore.PageNames)
                {
                    string url = ResolveUrlPlaceholders(page);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.CurrentPageLogPrefix() + url);
                }

                List<string> lines = fileStore.CollectEntryLines(Strings.StringTable.CurrentEntriesKey(), false);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.CurrentEntryLogPrefix() + url);
                }
            }
        }

        private void SelectPatchEntry()
        {
            SiteConfig2 entry = fileStore.Entries.Find(CachedDelegates.Instance.IsEnabledEntryA2);
            if (entry != null)
            {
                downloader.RunTrackedScript(entry.Tag);
            }
        }

        private void ApplyAllFiles()
        {
            Started?.Invoke();
            if (fileStore != null)
            {
                GetProgressValue();
                foreach (string page in fileStore.PageNames)
                {
                    string url = ResolveUrlPlaceholders(page);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.AllPagesLogPrefix() + url);
                }

                List<string> lines = fileStore.CollectEntryLines(Strings.StringTable.AllEntriesKey(), false);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.AllEntryLogPrefix() + url);
                }
            }
        }

        private void OpenDownloadPage()
        {
            global::Logger.Log(Strings.StringTable.SourceLogPrefix() + environment.SourcePath + Strings.StringTable.SourceLogSuffix());
        }

        private void DeleteTempFiles()
        {
            if (fileStore != null)
            {
                List<string> lines = fileStore.CollectEntryLines(Strings.StringTable.TempEntriesKey(), false);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.TempEntryLogPrefix() + url);
                }
            }
        }

        private void OpenStoreLink()
        {
            global::Logger.Log(Strings.StringTable.SourceLogPrefix() + environment.SourcePath + Strings.StringTable.SourceLogSuffix());
        }

        private void OpenPatchLink()
        {
            Opened?.Invoke();
            global::Logger.Log(string.Format(Strings.StringTable.MissingConfigFormat(), fileStore == null));
            if (fileStore != null)
            {
                global::Logger.Log(Strings.StringTable.OpenLinkLogPrefix() + fileStore.FindLabelByStatus(false));
                Application.OpenURL(fileStore.FindLabelByStatus(false));
                foreach (string page in fileStore.FilterPagesByOrder(false))
                {
                    string url = ResolveUrlPlaceholders(page);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.ClickEntryLogPrefix() + url);
                }

                if (isAborted)
                {
                    foreach (string page in fileStore.FilterPagesByOrder(true))
                    {
                        string url = ResolveUrlPlaceholders(page);
                        UrlStatusChecker.CheckLinkStatus(url);
                        global::Logger.Log(Strings.StringTable.AbortedClickEntryLogPrefix() + url);
                    }
                }
            }
        }

        private void LogEnvironmentSource()
        {
            global::Logger.Log(Strings.StringTable.EnvironmentLogPrefix() + environment.SourcePath + Strings.StringTable.EnvironmentLogSuffix());
        }

        private void ResetAfterCompletion(bool result)
        {
            hasManifest = false;
            isBusy = false;
            completionCallback?.Invoke(result);
            completionCallback = null;
            currentRecord = null;
            pendingToken = null;
        }

        private void OnTimerTick(float elapsed)
        {
        }

        public void OnPauseUpdate()
        {
        }

        private void CleanupOldFiles2()
        {
            string folder = GetCacheFolder() + Strings.StringTable.CacheSubfolder();
            if (Directory.Exists(folder))
            {
                FileInfo[] files = new DirectoryInfo(folder).GetFiles(Strings.StringTable.CacheFilePattern());
                SortFilesByName2(ref files);
                for (int i = 0; i < files.Length - MaxCachedReports; i++)
                {
                    if (!files[i].Name.EndsWith(Strings.StringTable.KeptFileSuffix()))
                    {
                        File.Delete(files[i].FullName);
                    }
                }
            }

            if (PlayerPrefs.HasKey(LastRecordPrefsKey))
            {
                ReportModels.Envelope saved = JsonConvert.DeserializeObject<ReportModels.Envelope>(PlayerPrefs.GetString(LastRecordPrefsKey));
                cachedReports.Enqueue(saved);
            }
        }

        private void ReportExtraEntries()
        {
            if (fileStore != null)
            {
                List<string> lines = fileStore.CollectEntryLines(Strings.StringTable.ExtraEntriesKey(), false);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.ExtraEntryLogPrefix() + url);
                }
            }
        }

        private void ResetOnCancel(bool result)
        {
            hasManifest = false;
            isBusy = false;
            completionCallback?.Invoke(result);
            completionCallback = null;
            currentRecord = null;
            pendingToken = null;
        }

        private void DeleteStaleFilesFiltered(bool includeOptional)
        {
            if (fileStore != null)
            {
                List<string> lines = fileStore.CollectEntryLines(Strings.StringTable.FilteredEntriesKey(), includeOptional);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.FilteredEntryLogPrefix() + url);
                }
            }
        }

        private string ResolveUrlPlaceholders(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url;
            }

            url = HttpUtility.UrlDecode(url);
            url = url
                .Replace(Strings.StringTable.ProgressPlaceholder(), string.Format(Strings.StringTable.ProgressFormat(), GetProgressValue()))
                .Replace(Strings.StringTable.DeviceIdPlaceholder(), DeviceInfoReporter.GetDeviceIdentifierProperty ?? Strings.StringTable.DeviceIdFallback())
                .Replace(Strings.StringTable.PrimaryCodePlaceholder(), GetPrimaryCode() ?? Strings.StringTable.PrimaryCodeFallback())
                .Replace(Strings.StringTable.SecondaryCodePlaceholder(), GetSecondaryCode() ?? Strings.StringTable.SecondaryCodeFallback())
                .Replace(Strings.StringTable.RecordIdPlaceholder(), GetCurrentRecordId() ?? Strings.StringTable.RecordIdFallback())
                .Replace(Strings.StringTable.SecondaryUrlPlaceholder(), GetSecondaryUrl() ?? Strings.StringTable.SecondaryUrlFallback())
                .Replace(Strings.StringTable.FixedPlaceholderA(), Strings.StringTable.FixedValueA())
                .Replace(Strings.StringTable.FixedPlaceholderB(), Strings.StringTable.FixedValueB())
                .Replace(Strings.StringTable.FixedPlaceholderC(), Strings.StringTable.FixedValueC());
            return url;
        }

        private void ReapplyFiles()
        {
            Started?.Invoke();
            if (fileStore != null)
            {
                GetProgressValue();
                foreach (string page in fileStore.PageNames)
                {
                    string url = ResolveUrlPlaceholders(page);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.AllPagesLogPrefix() + url);
                }

                List<string> lines = fileStore.CollectEntryLines(Strings.StringTable.AllEntriesKey(), false);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(Strings.StringTable.AllEntryLogPrefix() + url);
                }
            }
        }
    }
}
