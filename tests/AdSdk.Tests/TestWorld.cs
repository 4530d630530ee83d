using System;
using System.Collections;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AdSdk.Tests
{
    /// <summary>A fresh engine world for each test: its own persistent data folder and no live objects.</summary>
    public abstract class TestWorld : IDisposable
    {
        protected TestWorld()
        {
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "AdSdkTests", Guid.NewGuid().ToString("N"));
            EngineLoop.Reset();
        }

        /// <summary>Runs the action and returns what it wrote to the console.</summary>
        protected static string Capture(Action action)
        {
            var old = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try { action(); } finally { Console.SetOut(old); }
            return writer.ToString();
        }

        public virtual void Dispose() => EngineLoop.Reset();
    }
}

namespace AdSdk.Tests
{
    /// <summary>The server stand-in, in-process on a port of this machine.</summary>
    public abstract class ServerWorld : TestWorld
    {
        protected readonly AdSdk.Server.StandInServer Server;

        /// <summary>Port 0 takes a free one; the tracker and public-IP URLs of the string tables name 8931.</summary>
        protected ServerWorld(int port = 0)
        {
            Server = new AdSdk.Server.StandInServer();
            Server.Start(port);
            SDKConfig.LogReportUrl = Server.BaseUrl + Server.ApiPath;
        }

        protected static void SetStatic(Type type, string field, object value) =>
            type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);

        /// <summary>A second start in the same process, as after a relaunch: the once-only flags are down again.</summary>
        protected static void Relaunch()
        {
            SetStatic(typeof(PrisaZa_Utility), "_isInit", false);
            foreach (var handlers in new[] { "AdConfigReceived", "AdSourceLoaded", "DataReceived", "InitCompleted", "InitCompleted2" }) SetStatic(typeof(SdkManager), handlers, null);
            foreach (var flag in new[] { "initStarted", "autoInitStarted", "isReady" }) SetStatic(typeof(SdkManager), flag, false);
            foreach (var setting in new[] { "logReportUrl", "appKey", "appSecret" }) SetStatic(typeof(SdkManager), setting, "");
            SetStatic(typeof(NetworkState), "initialized", false);
            SetStatic(typeof(AnalyticsReporter), "IsStarted", false);
            SetStatic(typeof(AnalyticsReporter), "sessionEndSent", false);
            SetStatic(typeof(HttpRequestTool), "_isShuttingDown", false);
            SetStatic(typeof(PrisaZaADCOMPONENT), "isInitialized", false);
            SetStatic(typeof(AdsInitializer), "isInitialized", false);
            SetStatic(typeof(DailyUsageLimiter), "_loaded", false);
            ((IDictionary)typeof(DailyUsageLimiter).GetField("_entries", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            SetStatic(typeof(BigoAdsManager), "isInitialized", false);
            foreach (var flag in new[] { "initialized", "adsCreated" }) SetStatic(typeof(AdMobManager), flag, false);
            ((IDictionary)typeof(SdkManager).GetField("configCache", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            ((IList)typeof(UnityTimer.Timer).GetField("timers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
            foreach (var list in new[] { "appOpenAdapters", "bannerAds", "interstitialAds", "rewardedAds" })
                ((IList)typeof(PrisaZaADCOMPONENT).GetField(list, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        }

        /// <summary>Edits the per-network list the server hands out.</summary>
        protected void EditNetworks(Action<Newtonsoft.Json.Linq.JObject> edit)
        {
            var networks = Newtonsoft.Json.Linq.JObject.Parse((string)Server.Replies["api"]["device_report"][0]["variables"][5]["value"]);
            edit(networks);
            Server.Replies["api"]["device_report"][0]["variables"][5]["value"] = networks.ToString(Newtonsoft.Json.Formatting.None);
        }

        protected (bool? started, bool ok, string config) Start(string configName)
        {
            bool? started = null;
            bool done = false, ok = false;
            string config = null;
            PrisaZa_Utility.Instance.Init(s => started = s, configName, (success, text) => { if (!done) { done = true; ok = success; config = text; } });
            Assert.True(EngineLoop.RunUntil(() => done, 20), "no game config callback");
            return (started, ok, config);
        }

        public override void Dispose()
        {
            Server.Dispose();
            base.Dispose();
        }
    }
}
