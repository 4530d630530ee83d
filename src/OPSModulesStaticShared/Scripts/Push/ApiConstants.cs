/*
 * Exposes named static strings, each read once from Strings.StringTable during type initialization
 * and fixed after that.
 */
using OPS.Obfuscator.Attribute;
using Newtonsoft.Json;
using UnityEngine;

namespace AdSdk
{
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public class ApiConstants
    {
        /// <summary>
        /// Empty constructor; every member is static, so instances carry no state.
        /// </summary>
        public ApiConstants()
        {
        }
        /// <summary>
        /// Fields are assigned in declaration order on first use of the class, and changing which
        /// getter feeds a field changes the value every caller compares against.
        /// </summary>
        public static readonly string AdMob = Strings.StringTable.GetFirstValue();
        public static readonly string Bigo = Strings.StringTable.GetSecondValue();
        public static readonly string Kwai = Strings.StringTable.GetThirdValue();
        public static readonly string Max = Strings.StringTable.GetFourthValue();
        public static readonly string TopOn = Strings.StringTable.GetFifthValue();
        public static readonly string InHouse = Strings.StringTable.GetSixthValue();
        public static readonly string Vosaco = Strings.StringTable.GetSeventhValue();
        public static readonly string DailyLimitSuffix = Strings.StringTable.GetEighthValue();
    }
}
