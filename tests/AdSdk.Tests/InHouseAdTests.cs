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

        private void StartWithoutTheAdmobPromo()
        {
            EditNetworks(networks => networks["data"][0]["insID"] = "");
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
    }
}
