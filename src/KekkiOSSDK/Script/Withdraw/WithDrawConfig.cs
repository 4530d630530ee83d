/*
 * Defines two plain data classes that Newtonsoft.Json reads from and writes to JSON, using the key
 * names fixed by each JsonProperty attribute. WithDrawConfig describes one withdrawal option:
 * scene, description, amount, country, daily and maximum limits, and payment type. WithDrawOrder
 * describes one order record: id, scene, amount, payment type, status and timestamp. Both classes
 * use the JSON keys "sceneId", "amount" and "paymentTypeCode" for the same kinds of value. Neither
 * class validates or links its data; each only overrides ToString to give one line of text.
 */
using Newtonsoft.Json;
using OPS.Obfuscator.Attribute;

namespace AdSdk
{
    /// <summary>
    /// All members are public fields with no logic. If a key is missing from the JSON, its string
    /// field stays null and its int field stays 0.
    /// </summary>
    [DoNotObfuscateClass]
    [NotObfuscatedCause("Namespace: Because of some type skipping settings.")]
    [NotObfuscatedCause("Namespace: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCause("Class: Because of some type skipping settings.")]
    [NotObfuscatedCause("Class: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute.")]
    [NotObfuscatedCause("Namespace: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCause("Class: Because of some type skipping settings.")]
    [NotObfuscatedCause("Class: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute.")]
    [NotObfuscatedCause("Namespace: Because of some type skipping settings.")]
    public class WithDrawConfig
    {
        /// <summary>
        /// The JSON key "sceneId" is set by the attribute, so the C# name SecneId can be changed
        /// without changing the wire format. Only code that uses the field by name would then need
        /// updating.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [JsonProperty("sceneId")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public string SecneId;
        
        /// <summary>
        /// Read from and written to the JSON key "descr", not "desc" or "description".
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [JsonProperty("descr")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public string Desc;
        
        /// <summary>
        /// The amount is held as text, not as a number. This class does no parsing, rounding or
        /// range check on it, so callers must convert it themselves.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [JsonProperty("amount")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public string Amount;
        
        /// <summary>
        /// The country code is kept exactly as the JSON gives it. No case change or format check
        /// happens here.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [JsonProperty("countryCode")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public string CountryCode;
        
        /// <summary>
        /// This is a plain int that defaults to 0 when the key is missing. Nothing here checks it
        /// against MaxLimit or against zero.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [JsonProperty("dailyLimit")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public int DailyLimit;
        
        /// <summary>
        /// Read from key "maxLimit". As with DailyLimit, there is no check on it, and 0 is also
        /// what a missing key gives.
        /// </summary>
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [JsonProperty("maxLimit")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        public int MaxLimit;
        
        /// <summary>
        /// Uses the same JSON key as WithDrawOrder.PaymentTypeCode, so a config and an order can be
        /// matched on this value by code outside these classes.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [JsonProperty("paymentTypeCode")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        public string PaymentTypeCode;
        
        /// <summary>
        /// Null strings print as nothing in interpolation. For example, SecneId "s1", Amount "1"
        /// and everything else unset gives "sceneId:s1, descr:,  amount:1, countryCode:,
        /// dailyLimit:0,  maxLimit:0 pay:". Keep the spacing and the missing comma before "pay" if
        /// other code splits this text.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public override string ToString()
        {
            return $"sceneId:{SecneId}, descr:{Desc},  amount:{Amount}, countryCode:{CountryCode}, dailyLimit:{DailyLimit},  maxLimit:{MaxLimit} pay:{PaymentTypeCode}";
        }
    }
    /// <summary>
    /// Holds one order record with the same field style as WithDrawConfig. Missing keys leave Id,
    /// Status and Timestamp at 0 and the strings null.
    /// </summary>
    [DoNotObfuscateClass]
    [NotObfuscatedCause("Class: Because of some type skipping settings.")]
    [NotObfuscatedCause("Namespace: Because of some type skipping settings.")]
    [NotObfuscatedCause("Namespace: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCause("Class: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute.")]
    [NotObfuscatedCause("Namespace: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCause("Class: Because of some type skipping settings.")]
    [NotObfuscatedCause("Class: Because of compatibility component: Obfuscator - Compatibility : Has the DoNotObfuscateClassAttribute.")]
    [NotObfuscatedCause("Namespace: Because of some type skipping settings.")]
    public class WithDrawOrder
    {
        /// <summary>
        /// Read from key "id" as a 32-bit int. A missing key gives 0, which this class does not
        /// tell apart from a real id of 0.
        /// </summary>
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [JsonProperty("id")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public int Id;
        
        /// <summary>
        /// Same JSON key and C# name as WithDrawConfig.SecneId.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [JsonProperty("sceneId")]
        public string SecneId;
        
        /// <summary>
        /// Kept as text, just like WithDrawConfig.Amount, with no parsing here.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [JsonProperty("amount")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public string Amount;
        
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [JsonProperty("paymentTypeCode")]
        public string PaymentTypeCode;
        
        /// <summary>
        /// The status is a bare int whose values are not defined in this class. A missing key reads
        /// as 0.
        /// </summary>
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [JsonProperty("status")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public int Status;
        
        /// <summary>
        /// Read from the JSON key "ts" into a 64-bit integer. No unit conversion or date handling
        /// happens here.
        /// </summary>
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of compatibility component: JSON - Compatibility : Has a JsonPropertyAttribute.")]
        [JsonProperty("ts")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public long Timestamp;
        
        /// <summary>
        /// For example, Id 5, SecneId "s1", Amount "1", PaymentTypeCode "p", Status 2 and Timestamp
        /// 10 give "id:5,sceneId:s1, amount:1, pay:p, status:2, ts:10". Note that there is no space
        /// after the first comma.
        /// </summary>
        [NotObfuscatedCause("Because of some type skipping settings.")]
        [NotObfuscatedCause("Because of some type skipping settings.")]
        public override string ToString()
        {
            return $"id:{Id},sceneId:{SecneId}, amount:{Amount}, pay:{PaymentTypeCode}, status:{Status}, ts:{Timestamp}";
        }
    }
}
