using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Strings;
using UnityEngine;

namespace AdSdk
{
    public partial class AdUnitLoader
    {
        public event Action SessionSaved;
        public void RequestSyncAsync(Action<bool> onComplete = null)
        {
            StartSync(onComplete);
        }
        public void RequestSync2(Action<bool> onComplete = null)
        {
            StartSync(onComplete);
        }
        public void SubscribeSaved(Action callback)
        {
            SessionSaved += callback;
        }
        public void AddSavedCallback(Action callback)
        {
            SessionSaved += callback;
        }
        public void TryStartSync()
        {
            if (hasManifest && !isBusy)
            {
                global::Logger.Log(StringTable.VymN2L7r());
                return;
            }

            SendConfigRequest();
            isAborted = false;
        }
        public void TryStartSyncChecked()
        {
            if (hasManifest && !isBusy)
            {
                global::Logger.Log(StringTable.sHWykuuc());
                return;
            }

            SendConfigRequest();
            isAborted = false;
        }
        public void RequestSyncWithCallback(Action<bool> onComplete = null)
        {
            StartSync(onComplete);
        }
        public void SendConfigRequest()
        {
            var data = new RequestModels.BidRequest
            {
                RequestId = DeviceInfoReporter.GetDeviceIdentifierProperty,
                Format = 2,
                Channel = 91,
                Items = new[]
                {
                    new RequestModels.PageItem
                    {
                        Name = StringTable.yD5UWF9o(),
                        Header = new RequestModels.PageLayout
                        {
                            Offset = 18,
                            Stride = 17,
                            Total = 7,
                            Columns = -8,
                            Bounds = new[] { 1, 2 },
                            Sizes = new[] { 1, 2, 3 },
                            Names = new[] { StringTable.Cqt3mslQ(), StringTable.npbIvVIy(), StringTable.K9pQ9593() },
                            Spacing = 1,
                            Phase = 1
                        },
                        Scale = -8395,
                        Weight = 1
                    }
                },
                Device = new RequestModels.DeviceInfo
                {
                    Identifier = DeviceInfoReporter.GetDeviceIdentifierProperty,
                    Brand = Application.identifier,
                    AppVersion = Application.version
                },
                Session = new RequestModels.SessionInfo
                {
                    Profile = new RequestModels.UserProfile { Name = DeviceInfoReporter.GetPlatformNameProperty },
                    Attempts = 0,
                    Token = pendingToken,
                    Store = DeviceInfoReporter.GetSavedLocalAddressB(),
                    Region = StringTable.g2XJjKnZ(),
                    Medium = DeviceInfoReporter.GetLocalizedStringA,
                    Network = DeviceInfoReporter.OperatingSystemShortName,
                    Campaign = DeviceInfoReporter.GetSessionTokenProperty,
                    Source = DeviceInfoReporter.DeviceGeneration,
                    Build = DeviceInfoReporter.GetApplicationInfoProperty,
                    Tier = 2,
                    Stage = DeviceInfoReporter.AdvertisingIdentifier
                },
                Options = new RequestModels.ErrorInfo2
                {
                    Details = new Dictionary<string, object> { { StringTable.ube68TNk(), 1 } }
                }
            };

            global::Logger.Log(StringTable.BujmI1QC() + data.Session.Campaign + StringTable.xVjm9Sd9() + data.Session.Source + StringTable.W7WIfm7Y() + data.Session.Profile.Name);

            var jsonStr = JsonConvert.SerializeObject(data);

            jsonStr = FormatJsonDocument(jsonStr);
            
            global::Logger.Log(StringTable.wZXJu5ud() + jsonStr);

            hasManifest = false;
            isBusy = false;
            currentRecord = null;
            connection.Bind(SdkBootstrap.FullUrl, jsonStr, new ResponseCallback(HandleSyncResponse));
        }
        public double GetAssetDuration()
        {
            if (currentRecord != null && currentRecord.Sections.Length != 0 && currentRecord.Sections[0].Records.Length != 0)
            {
                float e = currentRecord.Sections[0].Records[0].Duration / 1000f;
                global::Logger.Log(String.Format(StringTable.CfhzLy72(), e));
                return e;
            }

            return 0;
        }
        public void StartSync(Action<bool> a = null)
        {
            completionCallback = a;
            if (!IsReady)
            {
                completionCallback?.Invoke(false);
                TrySendNext();
                return;
            }

            downloader.UseAlternateSource = false;
            downloader.Initialize();
            RefreshPlayer(false);
        }
        public void RemoveFinishedCallback(Action callback)
        {
            Finished -= callback;
        }
        public void SubscribeReady(Action callback)
        {
            Initialize(callback);
        }
        public void DetachReadyCallback(Action callback)
        {
            Finished -= callback;
        }
        private void MarkSynced()
        {
            isAborted = true;
            ResetAfterCompletion(true);
        }
        private void SortFilesByDate2(ref FileInfo[] files)
        {
            Array.Sort(files, CachedDelegates.Instance.CompareByCreationTimeA);
        }
        private void ClearStoredAssets()
        {
            if (fileStore != null)
            {
                List<string> lines = fileStore.CollectEntryLines(StringTable.s3kjrkep(), false);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(StringTable.kyTF8rRc() + url);
                }

                if (fileStore.Entries.Find(CachedDelegates.Instance.IsEnabledEntryB2) != null)
                {
                    downloader.RunMetaScript();
                    RefreshPlayer(true);
                }
            }

            isAborted = true;
            ResetAfterCompletion(true);
            Finished?.Invoke();
        }
        private string DecodeAndReplaceTokens(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            text = HttpUtility.UrlDecode(text);
            text = text.Replace(StringTable.YqPNiLuc(), string.Format(StringTable.wLeudpLW(), GetProgressValue()))
                .Replace(StringTable.crj(), DeviceInfoReporter.GetDeviceIdentifierProperty ?? StringTable.pQ1737P3())
                .Replace(StringTable.IyHJZioU(), GetPrimaryCode() ?? StringTable.xvYFvWK6())
                .Replace(StringTable.crk(), GetSecondaryCode() ?? StringTable.IM50qvkR())
                .Replace(StringTable.LvpLwyo5(), GetCurrentRecordId() ?? StringTable.wq9pMM_3())
                .Replace(StringTable.EcMCIP71(), GetSecondaryUrl() ?? StringTable.Di_jlGoy())
                .Replace(StringTable.hT7Z3LbD(), StringTable.ktQ2A4df())
                .Replace(StringTable.j0VuzxcZ(), StringTable.dTaPY8HB())
                .Replace(StringTable.Fv3YQisS(), StringTable.Qk0X7sWJ());
            return text;
        }
        private void CleanupOldFilesAndRestore()
        {
            string folder = GetCacheFolder() + StringTable.up4Pkhd4();
            if (Directory.Exists(folder))
            {
                FileInfo[] files = new DirectoryInfo(folder).GetFiles(StringTable.o0xCQZzY());
                SortFilesByName2(ref files);
                for (int i = 0; i < files.Length - MaxCachedReports; i++)
                {
                    if (!files[i].Name.EndsWith(StringTable.B8hm7C2B()))
                    {
                        File.Delete(files[i].FullName);
                    }
                }
            }

            if (PlayerPrefs.HasKey(LastRecordPrefsKey))
            {
                var record = JsonConvert.DeserializeObject<ReportModels.Envelope>(PlayerPrefs.GetString(LastRecordPrefsKey));
                cachedReports.Enqueue(record);
            }
        }
        public void RemoveFailureCallback(Action<long, string> callback)
        {
            Failed -= callback;
        }
        public void ImportSession(string json)
        {
            ReportModels.Envelope record;
            try
            {
                record = JsonConvert.DeserializeObject<ReportModels.Envelope>(json);
            }
            catch (Exception)
            {
                Debug.LogError(StringTable.CfARjJSg());
                return;
            }

            global::Logger.Log(record.Title);
            global::Logger.Log(record.Sections[0].Records[0].Config);
            SetManifest(record);
            cachedReports.Enqueue(record);
            if (cachedReports.Count > MaxCachedReports)
            {
                cachedReports.Dequeue();
            }

            PlayerPrefs.SetString(LastRecordPrefsKey, json);
        }
        private void LogSessionUrl()
        {
            global::Logger.Log(StringTable.NaQvBpNK() + environment.SourcePath + StringTable.dmp16Nwv());
        }
        public void NoOpCallback()
        {
        }
        private void NotifyRecordChanged()
        {
            SiteConfig2 entry = fileStore.Entries.Find(CachedDelegates.Instance.IsEnabledEntryA2);
            if (entry != null)
            {
                downloader.RunTrackedScript(entry.Tag);
            }
        }
        public void AddReadyCallback(Action callback)
        {
            Finished += callback;
        }
        public void RemoveStringCallback(Action<string> callback)
        {
            MessageLogged -= callback;
        }
        private void SortFilesByName2(ref FileInfo[] files)
        {
            Array.Sort(files, CachedDelegates.Instance.CompareByCreationTimeA);
        }
        private string ReadFirstAssetName()
        {
            if (currentRecord != null && currentRecord.Sections.Length != 0 && currentRecord.Sections[0].Records.Length != 0)
            {
                string name = currentRecord.Sections[0].Records[0].FileName;
                global::Logger.Log(StringTable.qtHJ6vzp() + name);
                return name;
            }

            return StringTable.IvwMBcIR();
        }
        public void AddStringCallback(Action<string> callback)
        {
            MessageLogged += callback;
        }
        private void HandleSyncResponse(bool success, string response, long code)
        {
            global::Logger.Log(string.Format(StringTable.MXSPHrcl(), success, response, code));
            ReportModels.Envelope record;
            if (!success || string.IsNullOrEmpty(response))
            {
                if (cachedReports.Count > 0)
                {
                    var cached = cachedReports.Peek();
                    SetManifest(cached);
                    global::Logger.Log(StringTable.iU73m0HT() + JsonConvert.SerializeObject(cached));
                    return;
                }

                Failed?.Invoke(code, response);
                return;
            }

            try
            {
                var properties = new Dictionary<string, string>
                {
                    { StringTable.n7fzevct(), response },
                    { StringTable.crl(), code.ToString() }
                };
                AnalyticsReporter.DispatchBatched(StringTable.U4W2rPGC(), properties);
                record = JsonConvert.DeserializeObject<ReportModels.Envelope>(response);
                global::Logger.Log(record.Title);
                global::Logger.Log(record.Sections[0].Records[0].Config);
                global::Logger.Log(StringTable.xXuBSW4J() + record.Sections[0].DblyIFb7);
                SetManifest(record);
                PlayerPrefs.SetString(LastRecordPrefsKey, response);
            }
            catch (Exception e)
            {
                global::Logger.LogError(StringTable.mG4geZYy() + e.Message);
                Failed?.Invoke(code, response);
                var errorProperties = new Dictionary<string, string>
                {
                    { StringTable.hM2Q0s47(), response }
                };
                AnalyticsReporter.DispatchBatched(StringTable.ulO7j_Wr(), errorProperties);
                return;
            }

            cachedReports.Enqueue(record);
            if (cachedReports.Count > MaxCachedReports)
            {
                cachedReports.Dequeue();
            }
        }
        private string FormatJsonDocument(string json)
        {
            JObject obj = JObject.Parse(json);
            RemoveFilteredProperties2(obj);
            return obj.ToString();
        }
        private void NotifySyncComplete()
        {
            if (!isAborted)
            {
                ResetAfterCompletion(false);
            }

            onReady?.Invoke();
            SessionSaved?.Invoke();
            CoroutineManager.Instance.StartRoutine(WaitForSend());
        }
        private void RaiseStringEvent(string message)
        {
            MessageLogged?.Invoke(message);
        }
        private void ReloadAssetsCache()
        {
            if (fileStore != null)
            {
                List<string> lines = fileStore.CollectEntryLines(StringTable.Js5jqEpG(), false);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(StringTable.crw() + url);
                }
            }
        }
        private void SortFilesByDateDesc(ref FileInfo[] files)
        {
            Array.Sort(files, CachedDelegates.Instance.CompareByCreationTimeA);
        }
        private void LogUserProfileUrl()
        {
            global::Logger.Log(StringTable.dEOZwE1O() + environment.SourcePath + StringTable.tsw1Sje5());
        }
        public void AppendReadyCallback(Action callback)
        {
            Finished += callback;
        }
        private void ReloadAssetsFiltered(bool filtered)
        {
            if (fileStore != null)
            {
                List<string> lines = fileStore.CollectEntryLines(StringTable.RxmjfZ5i(), filtered);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(StringTable.UxsM7gKu() + url);
                }
            }
        }
        private void ReloadAssetsCacheOption(bool filtered)
        {
            if (fileStore != null)
            {
                List<string> lines = fileStore.CollectEntryLines(StringTable.g7cmUbZ4(), filtered);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(StringTable.D4O3o1QP() + url);
                }
            }
        }
        private string FormatJsonText(string json)
        {
            JObject obj = JObject.Parse(json);
            RemoveFilteredProperties2(obj);
            return obj.ToString();
        }
        public void DropReadyCallback(Action callback)
        {
            Finished -= callback;
        }
        private void CleanupStaleFiles2()
        {
            string folder = GetCacheFolder() + StringTable.pXoNFPNb();
            if (Directory.Exists(folder))
            {
                FileInfo[] files = new DirectoryInfo(folder).GetFiles(StringTable.AXcTNBxx());
                SortFilesByName2(ref files);
                for (int i = 0; i < files.Length - MaxCachedReports; i++)
                {
                    if (!files[i].Name.EndsWith(StringTable.cri()))
                    {
                        File.Delete(files[i].FullName);
                    }
                }
            }

            if (PlayerPrefs.HasKey(LastRecordPrefsKey))
            {
                var record = JsonConvert.DeserializeObject<ReportModels.Envelope>(PlayerPrefs.GetString(LastRecordPrefsKey));
                cachedReports.Enqueue(record);
            }
        }
        public void AddStartedCallback(Action callback)
        {
            Started += callback;
        }
        private void ClearAndMarkSynced()
        {
            if (fileStore != null)
            {
                List<string> lines = fileStore.CollectEntryLines(StringTable.s3kjrkep(), false);
                for (int i = 0; i < lines.Count; i++)
                {
                    string url = ResolveUrlPlaceholders(lines[i]);
                    UrlStatusChecker.CheckLinkStatus(url);
                    global::Logger.Log(StringTable.kyTF8rRc() + url);
                }

                if (fileStore.Entries.Find(CachedDelegates.Instance.IsEnabledEntryB2) != null)
                {
                    downloader.RunMetaScript();
                    RefreshPlayer(true);
                }
            }

            isAborted = true;
            ResetAfterCompletion(true);
            Finished?.Invoke();
        }
        public void ForgetReadyCallback(Action callback)
        {
            Finished -= callback;
        }
        private void FinishSync(bool result)
        {
            hasManifest = false;
            isBusy = false;
            completionCallback?.Invoke(result);
            completionCallback = null;
            currentRecord = null;
            pendingToken = null;
        }
        private string FormatJsonDocumentAlt(string json)
        {
            JObject obj = JObject.Parse(json);
            RemoveFilteredProperties2(obj);
            return obj.ToString();
        }
        private string DecodeAndReplaceTokensAlt(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return text;
            }

            text = HttpUtility.UrlDecode(text);
            text = text.Replace(StringTable.crm(), string.Format(StringTable.cfr(), GetProgressValue()))
                .Replace(StringTable.crn(), DeviceInfoReporter.GetDeviceIdentifierProperty ?? StringTable.GetString10())
                .Replace(StringTable.lWxw1Qfg(), GetPrimaryCode() ?? StringTable.GetString10())
                .Replace(StringTable.OHVArobA(), GetSecondaryCode() ?? StringTable.GetString10())
                .Replace(StringTable._IZnPHX_(), GetCurrentRecordId() ?? StringTable.GetString10())
                .Replace(StringTable.qS0f61M0(), GetSecondaryUrl() ?? StringTable.GetString10())
                .Replace(StringTable.W8OX_a0n(), StringTable.GetString10())
                .Replace(StringTable.cro(), StringTable.GetString10())
                .Replace(StringTable.crp(), StringTable.ONUHqyvd());
            return text;
        }
        public void TryStartSyncNow()
        {
            if (hasManifest && !isBusy)
            {
                global::Logger.Log(StringTable.QwIXv1ne());
                return;
            }

            SendConfigRequest();
            isAborted = false;
        }
    }
}
