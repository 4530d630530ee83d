using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using AppsFlyerSDK;
using UnityEngine;
using Xunit;

namespace AdSdk.Tests
{
    /// <summary>The game starts the SDK through PrisaZa_Utility.Init against the server stand-in.</summary>
    public class StartTests : ServerWorld
    {
        private static void SetStatic(Type type, string field, object value) =>
            type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, value);

        /// <summary>A second start in the same process, as after a relaunch: the once-only flags are down again.</summary>
        private static void Relaunch()
        {
            SetStatic(typeof(PrisaZa_Utility), "_isInit", false);
            foreach (var flag in new[] { "initStarted", "autoInitStarted", "isReady" }) SetStatic(typeof(SdkManager), flag, false);
            foreach (var setting in new[] { "logReportUrl", "appKey", "appSecret" }) SetStatic(typeof(SdkManager), setting, "");
            ((IDictionary)typeof(SdkManager).GetField("configCache", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Clear();
        }

        private (bool? started, bool ok, string config) Start(string configName)
        {
            bool? started = null;
            bool done = false, ok = false;
            string config = null;
            PrisaZa_Utility.Instance.Init(s => started = s, configName, (success, text) => { if (!done) { done = true; ok = success; config = text; } });
            Assert.True(EngineLoop.RunUntil(() => done, 20), "no game config callback");
            return (started, ok, config);
        }

        [Fact]
        public void InitHandsTheGameItsConfigAndSaysSoWhenTheServerIsDown()
        {
            Relaunch();
            SDKConfig.LogReportUrl = "http://localhost:1/api";
            var down = Start("game_config");
            Assert.True(down.started);
            Assert.False(down.ok);
            Assert.Equal(Strings.StringTable.yQu23YxU(), down.config);

            Relaunch();
            SDKConfig.LogReportUrl = Server.BaseUrl + Server.ApiPath;
            var up = Start("game_config");
            Assert.True(up.ok);
            Assert.Equal("{\"level_cap\":50,\"coins_per_ad\":20}", up.config);
            var names = Server.ReceivedCopy().Where(r => r.Api != null).Select(r => (string)r.Api["params"]["name"]).ToList();
            Assert.Contains("channel_config", names);
            Assert.Contains("device_report", names);
            Assert.True(AppsFlyer.Started);
        }

        [Fact]
        public void ARequestWithAWrongSecretIsRefused()
        {
            string old = SDKConfig.AppSecret;
            try
            {
                SDKConfig.AppSecret = "0123456789abcdef0123456789abcdef";
                Relaunch();
                var refused = Start("game_config");
                Assert.False(refused.ok);
                Assert.Contains(Server.ReceivedCopy(), r => r.Path == Server.ApiPath && r.Api == null);
            }
            finally { SDKConfig.AppSecret = old; }
        }
            [Fact]
        public void ACampaignFromTheChannelListRunsTheMatchedChannelFlow()
        {
            string old = AppsFlyer.ConversionData;
            try
            {
                Server.Replies["api"]["channel_config"]["must_af_callback"] = 1;
                AppsFlyer.ConversionData = "{\"af_status\":\"Non-organic\",\"media_source\":\"tiktok_ads\",\"campaign\":\"spring\"}";
                Relaunch();
                var start = Start("game_config");
                Assert.True(start.ok);
                Assert.Equal("tiktok_ads", AnalyticsReporter.CampaignId);
                var report = Server.ReceivedCopy().First(r => r.Api != null && (string)r.Api["params"]["name"] == "device_report");
                Assert.Equal("tiktok_ads", (string)report.Api["data"][Strings.StringTable.GetCampaignField()]);
            }
            finally { AppsFlyer.ConversionData = old; }
        }
            [Fact]
        public void OnIosTheTrackingConsentReachesTheGamesIosParam()
        {
            var platform = Application.platform;
            try
            {
                Application.platform = RuntimePlatform.IPhonePlayer;
                Unity.Advertisement.IosSupport.ATTrackingStatusBinding.Reset();
                Unity.Advertisement.IosSupport.ATTrackingStatusBinding.Answer = Unity.Advertisement.IosSupport.ATTrackingStatusBinding.AuthorizationTrackingStatus.DENIED;
                int status = -1;
                Relaunch();
                PrisaZa_Utility.Instance.RegistIosParam(s => status = s);
                Start("game_config");
                Assert.True(EngineLoop.RunUntil(() => status >= 0, 5));
                Assert.Equal(2, status);
            }
            finally { Application.platform = platform; }
        }
    }
}
