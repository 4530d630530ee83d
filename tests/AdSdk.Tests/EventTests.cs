using System.Collections.Generic;
using System.Linq;
using AppsFlyerSDK;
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
    }
}
