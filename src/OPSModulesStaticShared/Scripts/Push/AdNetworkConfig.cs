/*
 * Carries one network's settings as read from JSON by Newtonsoft.Json, with each public field
 * bound to a fixed JSON key through its JsonProperty attribute. For several fields the C# name and
 * the key differ, so renaming a field keeps serialization working, but editing an attribute string
 * breaks matching with existing payloads. Fields whose keys are absent from the input keep their
 * defaults: null for the strings and zero for maxDisplay.
 */
using OPS.Obfuscator.Attribute;

namespace AdSdk
{
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public class AdNetworkConfig
    {
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [Newtonsoft.Json.JsonPropertyAttribute("networkNameStr")]
        public string networkNameStr;
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [Newtonsoft.Json.JsonPropertyAttribute("appID")]
        public string appID;
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [Newtonsoft.Json.JsonPropertyAttribute("videoID")]
        public string videoID;
        /// <summary>
        /// Key "insID" fills InstanceId, so a search for the JSON key has to go through the
        /// attribute rather than the field name.
        /// </summary>
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [Newtonsoft.Json.JsonPropertyAttribute("insID")]
        public string InstanceId;
        
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [Newtonsoft.Json.JsonPropertyAttribute("nativeID")]
        public string nativeID;
        /// <summary>
        /// Declared as int, so a missing key leaves 0, and a value that cannot convert to an
        /// integer makes Newtonsoft.Json throw during deserialization.
        /// </summary>
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [Newtonsoft.Json.JsonPropertyAttribute("maxDisplay")]
        public int maxDisplay;
        /// <summary>
        /// Key "videoID_1" binds to videoId1, and "videoID_2" below binds to videoId2; the
        /// underscore appears only in the JSON keys.
        /// </summary>
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [Newtonsoft.Json.JsonPropertyAttribute("videoID_1")]
        public string videoId1;
        /// <summary>
        /// The attributes here are in a different order than on the other fields, which has no
        /// effect on binding.
        /// </summary>
        [Newtonsoft.Json.JsonPropertyAttribute("videoID_2")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        public string videoId2;
        /// <summary>
        /// The "_1" and "_2" suffixes in the keys decide which value lands in InstanceIdPrimary and
        /// which in InstanceIdSecondary.
        /// </summary>
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [Newtonsoft.Json.JsonPropertyAttribute("insID_1")]
        public string InstanceIdPrimary;
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [Newtonsoft.Json.JsonPropertyAttribute("insID_2")]
        public string InstanceIdSecondary;
        /// <summary>
        /// Mapped from key "token" like the other fields; nothing in this class reads or checks it.
        /// </summary>
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [Newtonsoft.Json.JsonPropertyAttribute("token")]
        public string token;
    }
}
