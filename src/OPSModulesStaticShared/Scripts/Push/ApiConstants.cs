using OPS.Obfuscator.Attribute;
using Newtonsoft.Json;
using UnityEngine;

namespace AdSdk
{
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public class ApiConstants
    {
        public ApiConstants()
        {
        }
        public static readonly string FirstValue = Strings.StringTable.GetFirstValue();
        public static readonly string SecondValue = Strings.StringTable.GetSecondValue();
        public static readonly string ThirdValue = Strings.StringTable.GetThirdValue();
        public static readonly string FourthValue = Strings.StringTable.GetFourthValue();
        public static readonly string FifthValue = Strings.StringTable.GetFifthValue();
        public static readonly string SixthValue = Strings.StringTable.GetSixthValue();
        public static readonly string SeventhValue = Strings.StringTable.GetSeventhValue();
        public static readonly string EighthValue = Strings.StringTable.GetEighthValue();
    }
}
