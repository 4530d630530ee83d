using Xunit;

namespace AdSdk.Tests
{
    public class VastTests : TestWorld
    {
        internal const string Inline = @"<VAST version=""3.0""><Ad id=""ad-1""><InLine><AdSystem>AdSdk</AdSystem>
<Impression>http://localhost:8931/pixel/impression?t=[TIMESTAMP]</Impression>
<Creatives><Creative><Linear skipoffset=""00:00:05""><Duration>00:00:15</Duration>
<TrackingEvents><Tracking event=""start"">http://localhost:8931/pixel/start</Tracking><Tracking event=""complete"">http://localhost:8931/pixel/complete</Tracking><Tracking event=""complete"">http://localhost:8931/pixel/complete2</Tracking></TrackingEvents>
<VideoClicks><ClickThrough>https://example.com/game</ClickThrough><ClickTracking>http://localhost:8931/pixel/click</ClickTracking></VideoClicks>
<MediaFiles><MediaFile delivery=""progressive"" type=""video/mp4"" width=""720"" height=""1280"">http://localhost:8931/files/creative.mp4</MediaFile></MediaFiles>
</Linear></Creative></Creatives></InLine></Ad></VAST>";

        [Fact]
        public void InlineVastGivesMediaFileTrackingAndClicks()
        {
            var vast = SiteConfig.ParseConfigString(Inline);
            var ad = Assert.Single(vast.Entries);
            Assert.True(ad.IsInline);
            Assert.Equal("ad-1", ad.Name);
            Assert.Equal("http://localhost:8931/files/creative.mp4", vast.GetDefaultActiveName());
            Assert.Equal("video/mp4", vast.GetTopFallbackName());
            Assert.Equal(new[] { "http://localhost:8931/pixel/complete", "http://localhost:8931/pixel/complete2" }, vast.CollectEntryLines("complete", false));
            Assert.Empty(vast.CollectEntryLines("midpoint", true));
            Assert.Equal(new[] { "http://localhost:8931/pixel/impression?t=[TIMESTAMP]" }, vast.PageNames);
            Assert.Equal("https://example.com/game", vast.FindLabelByStatus(false));
            Assert.Equal(new[] { "http://localhost:8931/pixel/click" }, vast.FilterPagesByOrder(true));
        }

        [Fact]
        public void WrapperKeepsItsOwnTrackingApart()
        {
            var vast = SiteConfig.ParseConfigString(@"<VAST><Ad id=""w""><Wrapper><VASTAdTagURI>http://localhost:8931/vast</VASTAdTagURI>
<Creatives><Creative><Linear><TrackingEvents><Tracking event=""start"">http://localhost:8931/pixel/wrap-start</Tracking></TrackingEvents>
<VideoClicks><ClickTracking>http://localhost:8931/pixel/wrap-click</ClickTracking></VideoClicks></Linear></Creative></Creatives></Wrapper></Ad></VAST>");
            var ad = Assert.Single(vast.Entries);
            Assert.False(ad.IsInline);
            Assert.Equal("http://localhost:8931/vast", ad.Target);
            Assert.Empty(vast.CollectEntryLines("start", false));
            Assert.Equal(new[] { "http://localhost:8931/pixel/wrap-start" }, vast.CollectEntryLines("start", true));
            Assert.Equal(new[] { "http://localhost:8931/pixel/wrap-click" }, vast.FilterPagesByOrder(false));
            Assert.Null(vast.GetDefaultActiveName());
        }
    }
}
