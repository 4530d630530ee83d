/*
 * Holds revenue values and renders them as text in two layouts. Three fields carry explicit JSON
 * keys, while placement_id, key_for and class_name have no attribute, so Newtonsoft.Json uses
 * their field names as keys. Every text method passes arpu, country and networkNameStr, in that
 * order, to string.Format. ToString, ToDisplayText and ToLogText use the primary format from
 * Strings.StringTable, and the other four methods use the secondary one.
 */
using OPS.Obfuscator.Attribute;

namespace AdSdk
{
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    
    public class RevenueInfo
    {
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [Newtonsoft.Json.JsonPropertyAttribute("arpu")]
        public float arpu;
        
        [Newtonsoft.Json.JsonPropertyAttribute("country")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        public string country;
        
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [Newtonsoft.Json.JsonPropertyAttribute("networkNameStr")]
        public string networkNameStr;

        /// <summary>
        /// None of the text methods include this field or the two fields below.
        /// </summary>
        public string placement_id;

        public string key_for;

        public string class_name;

        [NotObfuscatedCause("Some other Method in the Method group getting skipped.")]
        [NotObfuscatedCause("Some other Method in the Method group getting skipped.")]
        [NotObfuscatedCause("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        [NotObfuscatedCause("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        public override string ToString()
        {
            // Only three arguments are supplied, so a format string that refers to an index above
            // 2 makes string.Format throw FormatException.
            return string.Format(Strings.StringTable.GetPrimaryFormat(), arpu, country, networkNameStr);
        }

        [NotObfuscatedCause("Some other Method in the Method group getting skipped.")]
        [NotObfuscatedCause("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        public virtual string ToDisplayText()
        {
            return string.Format(Strings.StringTable.GetPrimaryFormat(), arpu, country, networkNameStr);
        }

        [NotObfuscatedCause("Method is in group that has external definition (is in some assembly that gets not obfuscated).")]
        [NotObfuscatedCause("Some other Method in the Method group getting skipped.")]
        public virtual string ToLogText()
        {
            return string.Format(Strings.StringTable.GetPrimaryFormat(), arpu, country, networkNameStr);
        }

        public virtual string ToReportLine()
        {
            // Takes the same arguments as the primary methods but lays them out with the secondary
            // format string; the three methods below return the same text.
            return string.Format(Strings.StringTable.GetSecondaryFormat(), arpu, country, networkNameStr);
        }

        public virtual string ToExportLine()
        {
            return string.Format(Strings.StringTable.GetSecondaryFormat(), arpu, country, networkNameStr);
        }

        public virtual string ToSummaryLine()
        {
            return string.Format(Strings.StringTable.GetSecondaryFormat(), arpu, country, networkNameStr);
        }
        public virtual string ToTraceText()
        {
            return string.Format(Strings.StringTable.GetSecondaryFormat(), arpu, country, networkNameStr);
        }
    }
}
