/*
 * Holds a flat record of one ad impression: the AdInfo constructor copies its unit, format,
 * network, placement, creative, revenue, DSP and waterfall values into public fields and adds the
 * caller's request tag.
 */
using System;

namespace AdSdk
{
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [global::OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class AdImpressionInfo
    {
        /// <summary>
        /// The only value not read from AdInfo; it is whatever string the caller passes, null
        /// included.
        /// </summary>
        public string RequestTag;

        public string AdUnitId;

        public string Format;

        public string Network;

        public string NetworkPlacement;

        public string Placement;

        public string CreativeId;

        public double Revenue;

        public string RevenuePrecision;

        public string DspName;

        public MaxSdkBase.WaterfallInfo Waterfall;

        /// <summary>
        /// Leaves every string and Waterfall null and Revenue at 0 until the fields are assigned
        /// separately.
        /// </summary>
        public AdImpressionInfo()
        {
        }

        public AdImpressionInfo(MaxSdkBase.AdInfo adInfo, string requestTag)
        {
            AdUnitId = adInfo.AdUnitIdentifier;
            Format = adInfo.AdFormat;
            Network = adInfo.NetworkName;
            NetworkPlacement = adInfo.NetworkPlacement;
            Placement = adInfo.Placement;
            CreativeId = adInfo.CreativeIdentifier;
            Revenue = adInfo.Revenue;
            RevenuePrecision = adInfo.RevenuePrecision;
            DspName = adInfo.DspName;
            Waterfall = adInfo.WaterfallInfo;
            RequestTag = requestTag;
        }
    }
}
