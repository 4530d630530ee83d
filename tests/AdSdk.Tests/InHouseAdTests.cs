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
    }
}
