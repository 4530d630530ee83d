using System.Linq;
using UnityEngine;
using Xunit;

namespace AdSdk.Tests
{
    /// <summary>The in-house VAST ads, from the start, against the server stand-in on the port the string tables name.</summary>
    public class InHouseAdTests : ServerWorld
    {
        private readonly PrisaZa_Utility sdk = PrisaZa_Utility.Instance;

        public InHouseAdTests() : base(8931) { }

        private void StartWithoutTheAdmobPromo(string dailyCap = "20")
        {
            EditNetworks(networks =>
            {
                networks["data"][0]["insID"] = "";
                networks["data"][0]["videoID"] = "";
                networks["data"].Last()["maxDisplay"] = dailyCap;
            });
            Relaunch();
            WebView.Pages.Clear();
            Start("game_config");
            Assert.True(EngineLoop.RunUntil(() => sdk.IsInterReady() && sdk.IsVideoReady()), "ads did not load");
            EngineLoop.RunFor(0.5);
        }

        private SessionClient InHouseInterstitial()
        {
            var ads = (System.Collections.IList)typeof(PrisaZaADCOMPONENT).GetField("interstitialAds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            return ads.OfType<SessionClient>().Last();
        }

        private static void PlayThrough()
        {
            foreach (var message in new[] { "loaded", "playing", "progress@15", "complete", "ended", "close" })
            {
                WebView.Send(message);
                EngineLoop.RunFor(0.1);
            }
        }

        [Fact]
        public void AnInHouseInterstitialWinsPlaysAndFiresItsPixels()
        {
            StartWithoutTheAdmobPromo();
            bool hidden = false;
            var log = Capture(() =>
            {
                sdk.ShowInter("level_end", () => hidden = true);
                EngineLoop.RunFor(0.3);
                PlayThrough();
                EngineLoop.RunUntil(() => hidden, 3);
            });
            Assert.True(hidden, log);
            Assert.Contains("http://localhost:8931/files/player.html", WebView.Pages);
            Assert.Contains(WebView.Scripts, s => s.Contains("http://localhost:8931/files/creative.mp4"));
            var paths = Server.ReceivedCopy().Select(r => r.Path).ToList();
            Assert.Contains("/pixel/impression", paths);
            Assert.Contains("/pixel/complete", paths);
            Assert.Equal("?ad=house-1&f=2", Server.ReceivedCopy().First(r => r.Path == "/pixel/impression").Query);
        }

        [Fact]
        public void AnInHouseRewardedAdGivesTheRewardWhenPlayedThrough()
        {
            StartWithoutTheAdmobPromo();
            bool? reward = null;
            bool closed = false;
            sdk.ShowRewardVideo("chest", r => reward = r, () => closed = true);
            EngineLoop.RunFor(0.3);
            PlayThrough();
            Assert.True(EngineLoop.RunUntil(() => closed, 3));
            Assert.True(reward);
            Assert.Contains(Server.ReceivedCopy(), r => r.Path == "/pixel/complete");
        }

        [Fact]
        public void PastTheDailyCapTheInHouseAdIsNotPlayed()
        {
            StartWithoutTheAdmobPromo(dailyCap: "1");
            bool first = false, second = false;
            sdk.ShowInter("level_end", () => first = true);
            EngineLoop.RunFor(0.3);
            PlayThrough();
            Assert.True(EngineLoop.RunUntil(() => first, 3));
            EngineLoop.RunFor(1);
            sdk.ShowInter("level_end", () => second = true);
            Assert.True(EngineLoop.RunUntil(() => second, 3), "the in-house ad was chosen again");
            Assert.Single(Server.ReceivedCopy(), r => r.Path == "/pixel/impression");
        }

        [Fact]
        public void NoAdABrokenVastOrAFailedRequestEndsInTheFailureCallback()
        {
            var good = Server.Replies["routes"]["/ads/bid"];
            var broken = good.DeepClone();
            broken["Sections"][0]["Records"][0]["Config"] = "<VAST><Ad";
            var empty = good.DeepClone();
            empty["Sections"] = new Newtonsoft.Json.Linq.JArray();
            foreach (var reply in new[] { empty, broken, null })
            {
                if (reply == null) ((Newtonsoft.Json.Linq.JObject)Server.Replies["routes"]).Remove("/ads/bid");
                else Server.Replies["routes"]["/ads/bid"] = reply;
                Relaunch();
                Start("game_config");
                long? failed = null;
                InHouseInterstitial().Received = (code, message) => failed = code;
                EngineLoop.Skip(3);
                Assert.True(EngineLoop.RunUntil(() => failed != null, 5), "no failure for " + reply);
                Assert.False(InHouseInterstitial().IsAvailable());
            }
        }

        [Fact]
        public void WhenTheServerFailsTheLastAdIsUsedAgain()
        {
            StartWithoutTheAdmobPromo();
            var client = InHouseInterstitial();
            ((Newtonsoft.Json.Linq.JObject)Server.Replies["routes"]).Remove("/ads/bid");
            int asked = Server.ReceivedCopy().Count(r => r.Path == "/ads/bid");
            bool hidden = false, failed = false;
            client.Received = (code, message) => failed = true;
            sdk.ShowInter("level_end", () => hidden = true);
            EngineLoop.RunFor(0.3);
            PlayThrough();
            Assert.True(EngineLoop.RunUntil(() => hidden, 3));
            Assert.True(EngineLoop.RunUntil(() => client.IsAvailable(), 5));
            Assert.False(failed);
            Assert.True(Server.ReceivedCopy().Count(r => r.Path == "/ads/bid") > asked);
        }

        [Fact]
        public void TheServerCanMoveTheBidPath()
        {
            Server.Replies["routes"]["/ads/bid2"] = Server.Replies["routes"]["/ads/bid"];
            EditNetworks(networks => networks["data"].Last()["url_value"] = "/ads/bid2");
            try
            {
                Relaunch();
                Start("game_config");
                EngineLoop.Skip(3);
                Assert.True(EngineLoop.RunUntil(() => Server.ReceivedCopy().Any(r => r.Path == "/ads/bid2"), 5));
            }
            finally { SdkBootstrap.CurrentUrl = "/ads/bid"; }
        }
    }
}
