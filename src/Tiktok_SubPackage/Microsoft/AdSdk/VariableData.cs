/*
 * Holds one named variable from a config entry. Key and Json carry the variable's name and its
 * value text, and ConfigParser fills them; the private groupId and parentId are set afterwards.
 * The many internal get- and set-style methods and the ParentGroupId and ParentGId properties all
 * read or write just those two fields, so a value stored through any setter is seen by every
 * matching getter. The public parse methods change no state. Each deserializes the current Json
 * afresh on every call, either as one dictionary or as a list of dictionaries from an array under
 * a key, and turns any exception into a logged error and an empty result.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using OPS.Obfuscator.Attribute;
using System;
using System.Collections.Generic;

namespace AdSdk
{
    [DoNotObfuscateClass]
    [JsonObject]
    public class VariableData {
        /// <summary>
        /// Mapped to the JSON property "name" when Json.NET serializes or deserializes this class;
        /// ConfigParser sets it directly instead.
        /// </summary>
        [JsonProperty("name")]
        public string Key;
        /// <summary>
        /// Raw JSON text that every parse method below reads again on each call, mapped to "value".
        /// When it was filled from an object value, it holds that object's JSON text.
        /// </summary>
        [JsonProperty("value")]
        public string Json;
        /// <summary>
        /// Private and without JsonProperty, so Json.NET's default contract leaves it out of
        /// serialization. It changes only through the internal setters and ParentGroupId.
        /// </summary>
        private string groupId;
        /// <summary>
        /// Like groupId, it is left out of serialization. SetParentId and ParentGId write it, and
        /// it stays null until one of them runs.
        /// </summary>
        private string parentId;
        internal void SetParentId(string value) {
            this.parentId = value;
        }
        /// <summary>
        /// Json.NET uses this constructor when deserializing, and object initializers use it as
        /// well, so every instance logs a creation message.
        /// </summary>
        [JsonConstructor]
        public VariableData() {
            DebugLogger.LogInfoPortion(Localization.Strings2.CreatedMessage());
        }
        /// <summary>
        /// This getter returns the same groupId field as ReadGroupId, FetchGroupId, GetGroupKey,
        /// LoadGroupId, PeekGroupId and the other group getters below.
        /// </summary>
        internal string GetGroupId() {
            return this.groupId;
        }
        internal string ReadGroupId() {
            return this.groupId;
        }
        /// <summary>
        /// Like SetGroupId, AssignGroupId, StoreGroupId and the other void group methods, this
        /// overwrites groupId with no check, so null is accepted and the last call wins.
        /// </summary>
        internal void WriteGroupId(string value) {
            this.groupId = value;
        }
        /// <summary>
        /// Deserializes Json as one JSON object, with nested objects and arrays left as Json.NET
        /// tokens rather than dictionaries. Null or malformed text, or a root that is not an
        /// object, is caught and logged with the DictionaryParseError format, and a new empty
        /// dictionary is returned instead.
        /// </summary>
        public Dictionary<string, object> ParseDictionary() {
            try {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(this.Json);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.DictionaryParseError(), ex));
            }
            return new Dictionary<string, object>();
        }
        internal void SetGroupId(string value) {
            this.groupId = value;
        }
        internal void AssignGroupId(string value) {
            this.groupId = value;
        }
        /// <summary>
        /// Same steps as ParseDictionary; only the logged error format differs (JsonParseError).
        /// </summary>
        public Dictionary<string, object> ParseJsonDictionary() {
            try {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(this.Json);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.JsonParseError(), ex));
            }
            return new Dictionary<string, object>();
        }
        internal string FetchGroupId() {
            return this.groupId;
        }
        internal string GetGroupKey() {
            return this.groupId;
        }
        /// <summary>
        /// Parses Json as an object, takes the array under DataKey and converts each element to a
        /// dictionary, logging each one after it is added. A missing key makes the cast give null,
        /// so foreach throws. A non-array value or a non-object element fails its cast. Every such
        /// failure is caught and the partial list is discarded: two objects under DataKey give two
        /// dictionaries, but if the second element is a number the call returns an empty list.
        /// </summary>
        public List<Dictionary<string, object>> ReadItems() {
            try {
                JArray obj = (JArray)JObject.Parse(this.Json)[Localization.Strings2.DataKey()];
                List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();
                foreach (JObject jo in obj) {
                    Dictionary<string, object> dictionary = ((JToken)jo).ToObject<Dictionary<string, object>>();
                    result.Add(dictionary);
                    DebugLogger.LogInfoPortion(Localization.Strings2.DataEntryMessage() + jo.ToString());
                }
                return result;
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.ValuesParseError(), ex));
            }
            return new List<Dictionary<string, object>>();
        }
        /// <summary>
        /// Same deserialization as ParseDictionary, logged with ValuesParseError on failure.
        /// ParseObject, ParseFields, ParseMap and ParseRoot below repeat it exactly.
        /// </summary>
        public Dictionary<string, object> GetValue() {
            try {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(this.Json);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.ValuesParseError(), ex));
            }
            return new Dictionary<string, object>();
        }
        internal string LoadGroupId() {
            return this.groupId;
        }
        internal string GetParentId() {
            return this.parentId;
        }
        /// <summary>
        /// Json is parsed again on every call, so a change to Json between calls shows up in the
        /// next result.
        /// </summary>
        public Dictionary<string, object> ParseObject() {
            try {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(this.Json);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.ValuesParseError(), ex));
            }
            return new Dictionary<string, object>();
        }
        internal string PeekGroupId() {
            return this.groupId;
        }
        internal void StoreGroupId(string value) {
            this.groupId = value;
        }
        /// <summary>
        /// Each call builds a separate dictionary, so changing one result does not affect another.
        /// </summary>
        public Dictionary<string, object> ParseFields() {
            try {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(this.Json);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.ValuesParseError(), ex));
            }
            return new Dictionary<string, object>();
        }
        internal void PutGroupId(string value) {
            this.groupId = value;
        }
        internal void ApplyGroupId(string value) {
            this.groupId = value;
        }
        internal void SaveGroupId(string value) {
            this.groupId = value;
        }
        internal string ObtainGroupId() {
            return this.groupId;
        }
        internal void UpdateGroupId(string value) {
            this.groupId = value;
        }
        internal string ExtractParentId() {
            return this.parentId;
        }
        internal string QueryGroupId() {
            return this.groupId;
        }
        /// <summary>
        /// Property form of the groupId accessors: getting matches GetGroupId and setting matches
        /// SetGroupId.
        /// </summary>
        internal string ParentGroupId {
            get {
                return this.groupId;
            }
            set {
                this.groupId = value;
            }
        }
        /// <summary>
        /// Same as GetValue, logging ValuesParseError on failure.
        /// </summary>
        public Dictionary<string, object> ParseMap() {
            try {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(this.Json);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.ValuesParseError(), ex));
            }
            return new Dictionary<string, object>();
        }
        /// <summary>
        /// Same as GetValue.
        /// </summary>
        public Dictionary<string, object> ParseRoot() {
            try {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(this.Json);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.ValuesParseError(), ex));
            }
            return new Dictionary<string, object>();
        }
        /// <summary>
        /// Property form of the parentId accessors, reading and writing the same field as
        /// SetParentId and GetParentId.
        /// </summary>
        internal string ParentGId {
            get {
                return this.parentId;
            }
            set {
                this.parentId = value;
            }
        }
        internal void ChangeGroupId(string value) {
            this.groupId = value;
        }
        internal string RetrieveGroupId() {
            return this.groupId;
        }
        internal string ReadParentId() {
            return this.parentId;
        }
        /// <summary>
        /// Same all-or-nothing procedure as ReadItems, but it reads the array under ListKey and
        /// uses the list-specific entry and error messages. ReadRecords repeats it.
        /// </summary>
        public List<Dictionary<string, object>> ReadEntries() {
            try {
                JArray obj = (JArray)JObject.Parse(this.Json)[Localization.Strings2.ListKey()];
                List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();
                foreach (JObject jo in obj) {
                    Dictionary<string, object> dictionary = ((JToken)jo).ToObject<Dictionary<string, object>>();
                    result.Add(dictionary);
                    DebugLogger.LogInfoPortion(Localization.Strings2.ListEntryMessage() + jo.ToString());
                }
                return result;
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.ListParseError(), ex));
            }
            return new List<Dictionary<string, object>>();
        }
        /// <summary>
        /// Same as ParseDictionary but logs JsonParseError on failure, as ParseProperties does.
        /// </summary>
        public Dictionary<string, object> ParseValuesMap() {
            try {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(this.Json);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.JsonParseError(), ex));
            }
            return new Dictionary<string, object>();
        }
        /// <summary>
        /// Same steps and messages as ReadItems, reading the array under DataKey.
        /// </summary>
        public List<Dictionary<string, object>> GetValues() {
            try {
                JArray obj = (JArray)JObject.Parse(this.Json)[Localization.Strings2.DataKey()];
                List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();
                foreach (JObject jo in obj) {
                    Dictionary<string, object> dictionary = ((JToken)jo).ToObject<Dictionary<string, object>>();
                    result.Add(dictionary);
                    DebugLogger.LogInfoPortion(Localization.Strings2.DataEntryMessage() + jo.ToString());
                }
                return result;
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.ValuesParseError(), ex));
            }
            return new List<Dictionary<string, object>>();
        }
        /// <summary>
        /// Same as ParseDictionary with the DictionaryParseError message, as ParseKeyValues and
        /// ParseTable are.
        /// </summary>
        public Dictionary<string, object> ParseEntries() {
            try {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(this.Json);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.DictionaryParseError(), ex));
            }
            return new Dictionary<string, object>();
        }
        /// <summary>
        /// Returns parentId, as CurrentParentId, GetParentKey, LoadParentId, PeekParentId,
        /// ReadParentId and ExtractParentId also do.
        /// </summary>
        internal string FetchParentId() {
            return this.parentId;
        }
        internal string ResolveGroupId() {
            return this.groupId;
        }
        internal string CurrentParentId() {
            return this.parentId;
        }
        internal void AssignGroupValue(string value) {
            this.groupId = value;
        }
        internal string GetParentKey() {
            return this.parentId;
        }
        internal void CommitGroupId(string value) {
            this.groupId = value;
        }
        internal string LoadParentId() {
            return this.parentId;
        }
        internal string PeekParentId() {
            return this.parentId;
        }
        internal void OverwriteGroupId(string value) {
            this.groupId = value;
        }
        /// <summary>
        /// Same as ReadEntries: it returns every entry from the array under ListKey, or an empty
        /// list if any step fails.
        /// </summary>
        public List<Dictionary<string, object>> ReadRecords() {
            try {
                JArray obj = (JArray)JObject.Parse(this.Json)[Localization.Strings2.ListKey()];
                List<Dictionary<string, object>> result = new List<Dictionary<string, object>>();
                foreach (JObject jo in obj) {
                    Dictionary<string, object> dictionary = ((JToken)jo).ToObject<Dictionary<string, object>>();
                    result.Add(dictionary);
                    DebugLogger.LogInfoPortion(Localization.Strings2.ListEntryMessage() + jo.ToString());
                }
                return result;
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.ListParseError(), ex));
            }
            return new List<Dictionary<string, object>>();
        }
        /// <summary>
        /// Returns groupId, like the other group getters.
        /// </summary>
        internal string ObtainGroupKey() {
            return this.groupId;
        }
        internal void PushGroupId(string value) {
            this.groupId = value;
        }
        /// <summary>
        /// Same as ParseValuesMap.
        /// </summary>
        public Dictionary<string, object> ParseProperties() {
            try {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(this.Json);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.JsonParseError(), ex));
            }
            return new Dictionary<string, object>();
        }
        /// <summary>
        /// Same as ParseEntries.
        /// </summary>
        public Dictionary<string, object> ParseKeyValues() {
            try {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(this.Json);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.DictionaryParseError(), ex));
            }
            return new Dictionary<string, object>();
        }
        /// <summary>
        /// Same as ParseEntries.
        /// </summary>
        public Dictionary<string, object> ParseTable() {
            try {
                return JsonConvert.DeserializeObject<Dictionary<string, object>>(this.Json);
            }
            catch (Exception ex) {
                DebugLogger.LogErrorText(string.Format(Localization.Strings2.DictionaryParseError(), ex));
            }
            return new Dictionary<string, object>();
        }
    }
}
