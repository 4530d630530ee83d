using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json.Linq;
using UnityEngine;

namespace AdSdk
{
    /// <summary>
    /// The in-house ad loader: asks the SDK's ad server for an ad (a VAST document), keeps the last replies,
    /// plays the ad in the web player, and fires the VAST tracking URLs as the player reports its progress.
    /// Its other parts: GameSDK.cs, AdPlaybackController.cs, UpdateSync.cs.
    /// </summary>
    public partial class AdUnitLoader
    {
        private const string LastRecordPrefsKey = "adsdk_last_ad_reply";
        private const int MaxCachedReports = 3;
        private string lastMessage;

        /// <summary>The ad started playing (its impression).</summary>
        public event Action Started;
        /// <summary>The user opened the ad's click-through.</summary>
        public event Action Opened;
        /// <summary>An ad is loaded and ready to show.</summary>
        public event Action Refreshed;
        /// <summary>The ad server had no ad or gave a broken one (code, reply).</summary>
        public event Action<long, string> Failed;
        /// <summary>A message from the player.</summary>
        public event Action<string> MessageLogged;

        public bool IsReady => hasManifest && !isBusy && fileStore != null;

        /// <param name="skipRefresh">Don't ask for an ad until told to; by default the first is asked for at once.</param>
        public AdUnitLoader(bool skipRefresh)
        {
            cachedReports = new Queue<ReportModels.Envelope>();
            connection = new Downloader();
            environment = connection;
            downloader = new WebPlayerBridge(FinishUpdate, RaiseMessage);
            downloader.Loaded += () => Refreshed?.Invoke();
            downloader.Playing += ApplyPendingFiles;
            downloader.Paused += ReportExtraEntries;
            downloader.Ended += DeleteTempFiles;
            downloader.Completed += MarkSynced;
            downloader.Refreshed += OpenPatchLink;
            downloader.Errored += () => Failed?.Invoke(405, "player error");
            downloader.MessageReceived += message => lastMessage = message;
            CleanupOldFilesAndRestore();
            if (!skipRefresh)
            {
                CoroutineManager.Instance.StartRoutine(WaitForSend());
            }
        }

        /// <summary>Asks for the next ad unless one is loaded or being shown.</summary>
        public void TrySendNext()
        {
            if (hasManifest)
            {
                return;
            }
            SendConfigRequest();
        }

        /// <summary>Calls back once the next ad is ready, asking for it.</summary>
        public void Initialize(Action callback)
        {
            onReady = callback;
            TrySendNext();
        }

        /// <summary>Shows the loaded ad in the player, or its end card.</summary>
        private void RefreshPlayer(bool endCard)
        {
            isBusy = true;
            if (endCard)
            {
                downloader.RunOpenScript();
                return;
            }
            downloader.LoadMedia(fileStore.GetDefaultActiveName(), fileStore.GetTopFallbackName());
        }

        private IEnumerator<object> WaitForSend()
        {
            return new DelayedRefreshIterator(0) { Owner = this };
        }

        private string GetCacheFolder()
        {
            string folder = Path.Combine(Application.persistentDataPath, "adsdk_ads");
            Directory.CreateDirectory(folder);
            return folder;
        }

        private string GetCurrentRecordId()
        {
            return currentRecord?.Title;
        }

        /// <summary>[ERRORCODE]: the last failure's code, if any.</summary>
        private string GetPrimaryCode()
        {
            return statusText;
        }

        /// <summary>[CACHEBUSTING]-like: the request's token.</summary>
        private string GetSecondaryCode()
        {
            return pendingToken;
        }

        /// <summary>[ASSETURI]: the media being played.</summary>
        private string GetSecondaryUrl()
        {
            return fileStore?.GetDefaultActiveName();
        }

        /// <summary>[CONTENTPLAYHEAD]: where the player is, in seconds, as it last said.</summary>
        private float GetProgressValue()
        {
            return float.TryParse(lastMessage, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float seconds) ? seconds : 0f;
        }

        /// <summary>Drops the empty properties of a request before it is sent.</summary>
        private void RemoveFilteredProperties2(JObject obj)
        {
            foreach (JProperty property in new List<JProperty>(obj.Properties()))
            {
                if (property.Value is JObject child)
                {
                    RemoveFilteredProperties2(child);
                }
                if (CachedDelegates.Instance.IsEmptyValueA(property))
                {
                    property.Remove();
                }
            }
        }

        private sealed partial class CachedDelegates
        {
            internal int CompareByCreationTimeA(FileInfo left, FileInfo right)
            {
                return left.CreationTime.CompareTo(right.CreationTime);
            }
        }
    }
}
