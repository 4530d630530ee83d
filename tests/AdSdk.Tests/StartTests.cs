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
        public void AFailedVariablesRequestAnswersOnceWithNoVariables()
        {
            Relaunch();
            SDKConfig.LogReportUrl = "http://localhost:1/api";
            var answers = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<string, object>>();
            SdkManager.RequestVariables(answers.Add);
            Assert.True(EngineLoop.RunUntil(() => answers.Count > 0, 20));
            EngineLoop.RunFor(1);
            Assert.Empty(Assert.Single(answers));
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
                AppsFlyer.ConversionData = "{\"af_status\":\"Non-organic\",\"media_source\":\"tiktok_ads\",\"campaign\":\"spring\",\"deep_link_sub1\":\"level-7\"}";
                Relaunch();
                var start = Start("game_config");
                Assert.True(start.ok);
                Assert.Equal("tiktok_ads", AnalyticsReporter.CampaignId);
                Assert.Equal("level-7", PlayerPrefs.GetString("stored_deep_link"));
                Assert.Contains(AppsFlyer.SentEvents, e => e.Key == "af_conversion_data_loaded");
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
                AppsFlyer.SentEvents.Clear();
                int status = -1;
                Relaunch();
                PrisaZa_Utility.Instance.RegistIosParam(s => status = s);
                Start("game_config");
                Assert.True(EngineLoop.RunUntil(() => status >= 0, 5));
                Assert.Equal(2, status);
                Assert.DoesNotContain(AppsFlyer.SentEvents, e => e.Key == "att_authorized");
            }
            finally { Application.platform = platform; }
        }

        [Fact]
        public void OnIosAnAuthorisedConsentIsReportedToAppsFlyer()
        {
            var platform = Application.platform;
            try
            {
                Application.platform = RuntimePlatform.IPhonePlayer;
                Unity.Advertisement.IosSupport.ATTrackingStatusBinding.Reset();
                Unity.Advertisement.IosSupport.ATTrackingStatusBinding.Answer = Unity.Advertisement.IosSupport.ATTrackingStatusBinding.AuthorizationTrackingStatus.AUTHORIZED;
                AppsFlyer.SentEvents.Clear();
                int status = -1;
                Relaunch();
                PrisaZa_Utility.Instance.RegistIosParam(s => status = s);
                Start("game_config");
                Assert.True(EngineLoop.RunUntil(() => status >= 0, 5));
                Assert.Equal(3, status);
                Assert.Contains(AppsFlyer.SentEvents, e => e.Key == "att_authorized");
            }
            finally { Application.platform = platform; }
        }
    }
}
