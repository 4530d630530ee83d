using System.Collections.Generic;
using System.Linq;
using AppsFlyerSDK;
using UnityEngine;
using Xunit;

namespace AdSdk.Tests
{
    /// <summary>What the game tracks reaches AppsFlyer.</summary>
    public class EventTests : TestWorld
    {
        [Fact]
        public void TrackSendsTheEventWithTheSdkVersionAndSplitsLongValues()
        {
            AppsFlyer.SentEvents.Clear();
            PrisaZa_Utility.Instance.Track("shop_open", new Dictionary<string, string> { { "tab", "gems" } });
            var sent = Assert.Single(AppsFlyer.SentEvents);
            Assert.Equal("shop_open", sent.Key);
            Assert.Equal("gems", sent.Value["tab"]);
            Assert.Equal(ValueWrapper.WrappedValue, sent.Value[Strings.StringTable.GetString831()]);
            Assert.False(string.IsNullOrEmpty(sent.Value[Strings.StringTable.GetString832()]));

            AppsFlyer.SentEvents.Clear();
            PrisaZa_Utility.Instance.Track("save", new Dictionary<string, string> { { "blob", new string('x', 5000) + "yz" } });
            Assert.Equal(2, AppsFlyer.SentEvents.Count);
            Assert.Equal(new string('x', 5000), AppsFlyer.SentEvents[0].Value["blob"]);
            Assert.Equal("yz", AppsFlyer.SentEvents[1].Value["blob"]);
            Assert.Equal(new[] { "0", "1" }, AppsFlyer.SentEvents.Select(e => e.Value[Strings.StringTable.GetString985()]));

            AppsFlyer.SentEvents.Clear();
            PrisaZa_Utility.Instance.Track("save", new Dictionary<string, string> { { "blob", new string('x', 5000) } });
            Assert.Single(AppsFlyer.SentEvents);
        }

        [Fact]
        public void ALevelIsReportedOnceUntilTheNextLevel()
        {
            AppsFlyer.SentEvents.Clear();
            PrisaZa_Utility.Instance.TrackLevelUp(3);
            PrisaZa_Utility.Instance.TrackLevelUp(3);
            PrisaZa_Utility.Instance.TrackLevelUp(4);
            Assert.Equal(new[] { "level_3", "level_4" }, AppsFlyer.SentEvents.Select(e => e.Key));
        }

        [Fact]
        public void RevenueIsSentOnceItsTotalReachesTheThreshold()
        {
            AppsFlyer.SentEvents.Clear();
            AnalyticsReporter.MinimumThreshold = 0.01f;
            AnalyticsReporter.AccumulateBalance(0.004);
            Assert.DoesNotContain(AppsFlyer.SentEvents, e => e.Key == "af_purchase");
            AnalyticsReporter.AccumulateBalance(0.007);
            var sent = Assert.Single(AppsFlyer.SentEvents, e => e.Key == "af_purchase");
            Assert.Equal("0.01", sent.Value["af_revenue"]);
            Assert.Equal("USD", sent.Value["af_currency"]);
            Assert.Equal("0.00100", PlayerPrefs.GetString("total_revenue"));
        }

        [Fact]
        public void AdCheckpointsAreSentForEachOfTheFirst15ThenEveryFifth()
        {
            AppsFlyer.SentEvents.Clear();
            for (int i = 0; i < 21; i++) EventReporter.SendCheckpointEvent("admob");
            var counts = AppsFlyer.SentEvents.Select(e => e.Value["ad_count"]).ToList();
            Assert.Equal(Enumerable.Range(1, 15).Select(n => n.ToString()).Append("20"), counts);
        }

        [Fact]
        public void TheStreakGrowsOnANewDayEvenAfterMissedDaysAndNotTwiceADay()
        {
            PlayerPrefs.SetString("last_open_date", System.DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd"));
            PlayerPrefs.SetInt("daily_streak_v1", 4);
            var days = new List<int>();
            DailyStreakTracker.TrackDailyStreakVariant2(days.Add);
            DailyStreakTracker.TrackDailyStreakVariant2(days.Add);
            Assert.Equal(new[] { 5 }, days);
        }
    }

    /// <summary>What the SDK reports by itself once started.</summary>
    public class LifecycleEventTests : ServerWorld
    {
        [Fact]
        public void TheFirstStartSendsDayOneOfTheStreak()
        {
            Relaunch();
            AppsFlyer.SentEvents.Clear();
            Start("game_config");
            Assert.Contains(AppsFlyer.SentEvents, e => e.Key == "streak_day_1");
        }

        [Fact]
        public void TheStartReportsTheLaunchAndLogUrlABackgroundingAndTheExitOnce()
        {
            Relaunch();
            AppsFlyer.SentEvents.Clear();
            Start("game_config");
            Assert.Contains(AppsFlyer.SentEvents, e => e.Key == "app_start");
            Assert.Equal(SDKConfig.LogReportUrl, Assert.Single(AppsFlyer.SentEvents, e => e.Key == "sdk_log_url").Value["log_url"]);
            AppsFlyer.SentEvents.Clear();
            EngineLoop.Pause(true);
            var end = Assert.Single(AppsFlyer.SentEvents, e => e.Key == "session_end");
            Assert.True(long.Parse(end.Value["session_end"]) >= long.Parse(end.Value["session_start"]));
            EngineLoop.Pause(false);
            Assert.Equal("app_start", AppsFlyer.SentEvents.Last().Key);
            EngineLoop.Quit();
            EngineLoop.Quit();
            var exit = Assert.Single(AppsFlyer.SentEvents, e => e.Key == "app_exit");
            Assert.Equal(AnalyticsReporter.CampaignId, exit.Value["campaign_id"]);
        }

        [Fact]
        public void TheGamesOwnLogHookBecomesEvents()
        {
            GameLog.EventHook.OnTrackEvent = null;
            Relaunch();
            Start("game_config");
            AppsFlyer.SentEvents.Clear();
            GameLog.EventHook.OnTrackEvent("boss_won", new Dictionary<string, string> { { "boss", "dragon" } });
            Assert.Equal("dragon", Assert.Single(AppsFlyer.SentEvents, e => e.Key == "boss_won").Value["boss"]);
        }

        [Fact]
        public void EveryMinuteTheArpuOfTheDefaultCountryIsReportedForTheCampaign()
        {
            string old = AppsFlyer.ConversionData;
            AppsFlyer.ConversionData = "{\"af_status\":\"Non-organic\",\"media_source\":\"tiktok_ads\",\"campaign\":\"spring\"}";
            Relaunch();
            try { Start("game_config"); } finally { AppsFlyer.ConversionData = old; }
            EngineLoop.RunFor(0.5);
            AppsFlyer.SentEvents.Clear();
            EngineLoop.Skip(61);
            EngineLoop.RunFor(0.2);
            var arpu = Assert.Single(AppsFlyer.SentEvents, e => e.Key == "ad_revenue_arpu_event");
            Assert.Equal("0.05", arpu.Value["af_revenue"]);
            Assert.Equal("tiktok_ads", arpu.Value["campaign_media"]);

            var servers = (List<RevenueInfo>)typeof(ServerSelector).GetField("servers", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(ServerSelector.Instance);
            AppsFlyer.SentEvents.Clear();
            ServerSelector.Instance.UpdateServers(servers);
            ServerSelector.Instance.ApplyServers(servers);
            ServerSelector.Instance.StoreServers(servers);
            ServerSelector.Instance.CacheServers(servers);
            EngineLoop.RunFor(0.5);
            Assert.DoesNotContain(AppsFlyer.SentEvents, e => e.Key == "ad_revenue_arpu_event");
        }
    }
}
