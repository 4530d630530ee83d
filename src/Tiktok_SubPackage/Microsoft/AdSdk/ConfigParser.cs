/*
 * Turns a JSON array text into a list of ABConfigData entries. Each array element supplies an
 * experiment id, a group id and an optional variables array, and each variable becomes a
 * VariableData holding its name and its value as text. Every entry then runs
 * AssignGroupIdsToVariables before being added, and a parse failure yields an empty list instead
 * of an exception.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace AdSdk
{
    public class ConfigParser  {
        public static List<ABConfigData> ParseConfigList(string a) {
            DebugLogger.LogInfoPortion(Localization.Strings2.ConfigResponseMessage() + a);
            List<ABConfigData> result = new List<ABConfigData>();
            JArray array;
            // Any parse exception is logged and answered with an empty list, such as text whose
            // root is not an array.
            try {
                array = JArray.Parse(a);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.ConfigParseError(), ex));
                return result;
            }
            foreach (JObject obj in array) {
                ABConfigData item = new ABConfigData {
                    ExperimentId = ((JToken)obj[Localization.Strings2.IdKey()])?.ToString(),
                    GroupId = ((JToken)obj[Localization.Strings2.GroupIdKey()])?.ToString()
                };
                JToken val = obj[Localization.Strings2.VariablesKey()];
                // A missing or non-array variables field leaves variableDatas null instead of an
                // empty array, and AssignGroupIdsToVariables still runs afterwards.
                if (val != null && val.Type == JTokenType.Array) {
                    List<VariableData> list = new List<VariableData>();
                    foreach (JToken item2 in (IEnumerable<JToken>)val) {
                        // A missing name or value key gives null. An object value is kept as its
                        // JSON text, which the VariableData parse methods later read back.
                        VariableData item3 = new VariableData {
                            Key = ((JToken)item2[Localization.Strings2.NameKey()])?.ToString(),
                            Json = ((JToken)item2[Localization.Strings2.ValueKey()])?.ToString()
                        };
                        list.Add(item3);
                    }
                    item.variableDatas = list.ToArray();
                }
                else {
                    item.variableDatas = null;
                }
                item.AssignGroupIdsToVariables();
                result.Add(item);
            }
            return result;
        }
    }
}
