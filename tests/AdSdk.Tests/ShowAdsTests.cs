using System.Linq;
using AppsFlyerSDK;
using BigoAds.Scripts.Api;
using BigoAds.Scripts.Common;
using UnityEngine;
using Xunit;

namespace AdSdk.Tests
{
    /// <summary>The game shows ads through PrisaZa_Utility after Init, the ad networks' stand-ins filling them.</summary>
    public class ShowAdsTests : ServerWorld
    {
        private readonly PrisaZa_Utility sdk = PrisaZa_Utility.Instance;

        private void StartAndLoad(bool withAdmobInter = true)
        {
            if (!withAdmobInter) EditNetworks(networks => networks["data"][0]["insID"] = "");
            Relaunch();
            Assert.False(sdk.IsInterReady());
            Assert.False(sdk.IsVideoReady());
            Start("game_config");
            Assert.True(EngineLoop.RunUntil(() => sdk.IsInterReady() && sdk.IsVideoReady()), "ads did not load");
            EngineLoop.RunFor(0.5);
        }

        [Fact]
        public void ShowInterShowsTheHighestBidTellsTheLosersAndReportsTheRevenue()
        {
            StartAndLoad(withAdmobInter: false);
            KwaiAdsMgr.Notices.Clear();
            BigoBaseAd<BigoInterstitialRequest>.Notices.Clear();
            AppsFlyer.SentEvents.Clear();
            bool hidden = false;
            sdk.ShowInter("level_end", () => hidden = true);
            Assert.True(EngineLoop.RunUntil(() => hidden));
            var notices = KwaiAdsMgr.Notices.Concat(BigoBaseAd<BigoInterstitialRequest>.Notices).ToList();
            Assert.True(notices.Count > 0 && notices.All(n => n.StartsWith("loss ")), string.Join(" | ", notices));
            Assert.Contains(AppsFlyer.SentEvents, e => e.Value != null && e.Value.TryGetValue("af_revenue", out var r) && double.Parse(r, System.Globalization.CultureInfo.InvariantCulture) > 0);
        }

        [Fact]
        public void ShowRewardVideoGivesTheRewardThenCloses()
        {
            StartAndLoad();
            KwaiAdsMgr.Notices.Clear();
            BigoBaseAd<BigoRewardedRequest>.Notices.Clear();
            bool? reward = null;
            bool closed = false;
            sdk.ShowRewardVideo("chest", r => reward = r, () => closed = true);
            Assert.True(EngineLoop.RunUntil(() => reward != null && closed));
            Assert.True(reward);
            Assert.Contains(KwaiAdsMgr.Notices.Concat(BigoBaseAd<BigoRewardedRequest>.Notices), n => n.StartsWith("loss "));
        }

        [Fact]
        public void ShowSplashShowsTheLoadedAppOpenAdThenHides()
        {
            SDKConfig.AdmobSplashUnitId = "admob-open-1";
            try
            {
                StartAndLoad();
                Assert.True(EngineLoop.RunUntil(() => sdk.IsSplashReady(), 5), "no splash loaded");
                var loadTime = AppsFlyer.SentEvents.Last(e => e.Key == Strings.StringTable.GetFloatEventName()).Value;
                Assert.True(float.Parse(loadTime["duration"], System.Globalization.CultureInfo.InvariantCulture) >= 0);
                bool hidden = false;
                sdk.ShowSplash(() => hidden = true);
                Assert.True(EngineLoop.RunUntil(() => hidden, 5));
            }
            finally { SDKConfig.AdmobSplashUnitId = ""; }
        }

        [Fact]
        public void ShowSplashWithNothingLoadedHidesAtOnce()
        {
            Relaunch();
            bool hidden = false;
            sdk.ShowSplash(() => hidden = true);
            Assert.True(hidden);
            Assert.False(sdk.IsSplashReady());
        }

        [Fact]
        public void ShowAdmobInterShowsTheAdmobInterstitial()
        {
            StartAndLoad();
            AppsFlyer.SentEvents.Clear();
            bool hidden = false;
            sdk.ShowAdmobInter("menu", () => hidden = true);
            Assert.True(EngineLoop.RunUntil(() => hidden));
            Assert.Contains(AppsFlyer.SentEvents, e => e.Value != null && e.Value.Values.Contains("admob-inter-1") && e.Value.ContainsKey("af_revenue"));
        }

        [Fact]
        public void OnIosMaxStartsAndBringsTheBannerAndTheOtherFormats()
        {
            var platform = Application.platform;
            try
            {
                Application.platform = RuntimePlatform.IPhonePlayer;
                Relaunch();
                Start("game_config");
                var banners = (System.Collections.IList)typeof(PrisaZaADCOMPONENT).GetField("bannerAds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
                Assert.True(EngineLoop.RunUntil(() => banners.Count > 0, 10), "no MAX banner on iOS");
                Assert.True(EngineLoop.RunUntil(() => sdk.IsVideoReady(), 5));
            }
            finally { Application.platform = platform; }
        }

        [Fact]
        public void ANetworkSwitchedOffOrWithAnEmptyUnitLoadsNothing()
        {
            EditNetworks(networks =>
            {
                networks["data"][0]["insID"] = "";
                networks["data"][0]["videoID"] = "";
                foreach (var n in networks["data"].Skip(1)) n["enable"] = "0";
            });
            Relaunch();
            Start("game_config");
            EngineLoop.RunFor(1);
            bool? reward = null;
            sdk.ShowRewardVideo("chest", r => reward = r, () => { });
            Assert.False(sdk.IsVideoReady());
            Assert.NotEqual(true, reward);
        }

        [Fact]
        public void AdmobSwitchedOffByTheServerBringsNoAdmobAds()
        {
            SDKConfig.AdmobSplashUnitId = "admob-open-1";
            try
            {
                EditNetworks(networks => networks["data"][0]["enable"] = "0");
                Relaunch();
                Start("game_config");
                EngineLoop.RunFor(1);
                var ads = new[] { "interstitialAds", "rewardedAds" }.SelectMany(list => ((System.Collections.IEnumerable)typeof(PrisaZaADCOMPONENT).GetField(list, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Cast<object>());
                Assert.DoesNotContain(ads, ad => ad is InterstitialAdController2 || ad is RewardedAdController4);
            }
            finally { SDKConfig.AdmobSplashUnitId = ""; }
        }

        [Fact]
        public void ShowingBeforeAnyAdHasLoadedAnswersAtOnce()
        {
            Relaunch();
            Start("game_config");
            bool hidden = false;
            bool? reward = null;
            sdk.ShowInter("level_start", () => hidden = true);
            sdk.ShowRewardVideo("chest", r => reward = r, () => { });
            Assert.True(hidden);
            Assert.Equal(false, reward);

            var admobRewarded = new RewardedAdController4();
            admobRewarded.Configure(new DisplayRecord { RewardedUnitId = "" });
            admobRewarded.Initialize();
            AppsFlyer.SentEvents.Clear();
            admobRewarded.ProcessPayment("shop", r => reward = r, null);
            Assert.Equal("shop", Assert.Single(AppsFlyer.SentEvents, e => e.Key == "ad_show_failed").Value["scene"]);
        }
    }
}
