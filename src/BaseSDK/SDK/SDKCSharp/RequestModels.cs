using System.Collections.Generic;
using Newtonsoft.Json;

namespace AdSdk
{
    /// <summary>The bid request the in-house ad server takes (OpenRTB style).</summary>
    public class RequestModels
    {
        /// <summary>The request.</summary>
        public class BidRequest
        {
            [JsonProperty("id")] public string RequestId;
            [JsonProperty("at")] public int Format;
            [JsonProperty("tmax")] public int Channel;
            [JsonProperty("imp")] public PageItem[] Items;
            [JsonProperty("device")] public DeviceInfo Device;
            [JsonProperty("user")] public SessionInfo Session;
            [JsonProperty("ext")] public ErrorInfo2 Options;
        }

        /// <summary>One impression on offer.</summary>
        public class PageItem
        {
            [JsonProperty("id")] public string Name;
            [JsonProperty("video")] public PageLayout Header;
            [JsonProperty("bidfloor")] public double Scale;
            [JsonProperty("instl")] public int Weight;
        }

        /// <summary>The video slot.</summary>
        public class PageLayout
        {
            [JsonProperty("minduration")] public int Offset;
            [JsonProperty("maxduration")] public int Stride;
            [JsonProperty("linearity")] public int Total;
            [JsonProperty("skipafter")] public int Columns;
            [JsonProperty("protocols")] public int[] Bounds;
            [JsonProperty("api")] public int[] Sizes;
            [JsonProperty("mimes")] public string[] Names;
            [JsonProperty("placement")] public int Spacing;
            [JsonProperty("playbackmethod")] public int Phase;
        }

        public class DeviceInfo
        {
            [JsonProperty("id")] public string Identifier;
            [JsonProperty("bundle")] public string Brand;
            [JsonProperty("ver")] public string AppVersion;
        }

        public class SessionInfo
        {
            [JsonProperty("geo")] public UserProfile Profile;
            [JsonProperty("attempts")] public int Attempts;
            [JsonProperty("token")] public string Token;
            [JsonProperty("ip")] public string Store;
            [JsonProperty("region")] public string Region;
            [JsonProperty("medium")] public string Medium;
            [JsonProperty("os")] public string Network;
            [JsonProperty("campaign")] public string Campaign;
            [JsonProperty("model")] public string Source;
            [JsonProperty("language")] public string Build;
            [JsonProperty("devicetype")] public int Tier;
            [JsonProperty("ifa")] public string Stage;
        }

        public class UserProfile
        {
            [JsonProperty("country")] public string Name;
        }

        public class ErrorInfo2
        {
            [JsonProperty("details")] public Dictionary<string, object> Details;
        }
    }
}
