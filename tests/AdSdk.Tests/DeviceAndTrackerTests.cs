using System.Linq;
using UnityEngine;
using Xunit;

namespace AdSdk.Tests
{
    /// <summary>The tracker and public-IP URLs of the string tables name the stand-in's default port.</summary>
    public class DeviceAndTrackerTests : ServerWorld
    {
        public DeviceAndTrackerTests() : base(8931) { }

        [Fact]
        public void PublicIpIsFetchedAndKept()
        {
            string key = Strings.StringTable.SavedAddressCheckKey();
            DeviceInfoReporter.GetSavedLocalAddress();
            Assert.True(EngineLoop.RunUntil(() => PlayerPrefs.HasKey(key)));
            Assert.Equal("127.0.0.1", PlayerPrefs.GetString(key));
            Assert.Equal("127.0.0.1", DeviceInfoReporter.GetSavedLocalAddress());
        }

        [Fact]
        public void OpenSavesTheClickIdThenEventsArePosted()
        {
            Assert.Equal("", DeviceHelper.adjust_id());
            DeviceHelper.open_app();
            Assert.True(EngineLoop.RunUntil(() => DeviceHelper.adjust_id() != ""));
            Assert.Equal("5f2b8c1e9a4d4e7fb03c6a81d2e49f10", DeviceHelper.adjust_id());

            DeviceHelper.send_event("level_up", new System.Collections.Generic.Dictionary<string, string> { { "level", "3" } });
            DeviceHelper.send_ad_event("main", "rewarded", "unit-1", "camp-1");
            Assert.True(EngineLoop.RunUntil(() => Server.ReceivedCopy().Count(r => r.Path.StartsWith("/track/")) == 3));
            var evt = Server.ReceivedCopy().Single(r => r.Path == "/track/event");
            Assert.Contains("level_up", evt.Body);
            Assert.Contains("5f2b8c1e9a4d4e7fb03c6a81d2e49f10", evt.Body);
            var ad = Newtonsoft.Json.Linq.JObject.Parse(Server.ReceivedCopy().Single(r => r.Path == "/track/ad_event").Body);
            Assert.Equal("unit-1", (string)ad["mama2"]["DwgCamp3Id"]);
            Assert.Equal(SystemInfo.deviceModel, (string)ad["hehe1"]["dwgmll2"]);
            Assert.Equal(DeviceHelper.sign((string)ad["hehe1"]["dwgidaid"], (string)ad["titi3"]), (string)ad["toto4"]);
        }

        [Fact]
        public void TrackingPixelIsFired()
        {
            UrlStatusChecker.CheckLinkStatus(Server.BaseUrl + "/pixel/impression?t=1");
            Assert.Contains(Server.ReceivedCopy(), r => r.Method == "GET" && r.Path == "/pixel/impression" && r.Query == "?t=1");
        }

        [Fact]
        public void LanguageLabelFollowsTheSystemLanguage()
        {
            var old = Application.systemLanguage;
            try
            {
                Application.systemLanguage = SystemLanguage.Chinese;
                Assert.Equal("zh", LocalizationConvert.GetLocalizedLabel());
                Application.systemLanguage = SystemLanguage.Hindi;
                Assert.Equal("en", LocalizationConvert.GetLocalizedLabel());
            }
            finally { Application.systemLanguage = old; }
        }
    }
}
