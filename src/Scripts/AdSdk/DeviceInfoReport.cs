/*
 * Collects app and device identifiers into a string-keyed dictionary and serializes it into one
 * JSON object string. The keys come from the shared string table, and the values are read at call
 * time from ValueWrapper, DeviceHelper, Unity's Application and SystemInfo.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using OPS.Obfuscator.Attribute;
using UnityEngine;
namespace AdSdk
{
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public class DeviceInfoReport
    {
        public static string BuildDeviceInfoJson()
        {
            // Each key must be distinct, because Dictionary.Add throws ArgumentException if two
            // table lookups return the same string.
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add(global::Strings.StringTable.CachedString395(), ValueWrapper.Suffix);
            param.Add(global::Strings.StringTable.CachedString396(), ValueWrapper.Prefix);
            param.Add(global::Strings.StringTable.CachedString397(),DeviceHelper.device_id());
            param.Add(global::Strings.StringTable.CachedString398(),Application.version);
            // These three entries share the same GetString10 value under different keys.
            param.Add(global::Strings.StringTable.CachedString399(),global::Strings.StringTable.GetString10());
            param.Add(global::Strings.StringTable.CachedString400(),global::Strings.StringTable.GetString10());
            param.Add(global::Strings.StringTable.CachedString401(),global::Strings.StringTable.GetString10());
            param.Add(global::Strings.StringTable.CachedString402(),SystemInfo.deviceUniqueIdentifier);
            param.Add(global::Strings.StringTable.CachedString403(),DeviceHelper.adjust_id());
            return JsonConvert.SerializeObject(param);
        }
    }
}
