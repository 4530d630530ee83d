using System;

namespace AdSdk
{
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [global::OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    public class DisplayRecord
    {
        public string FirstText;

        public string SecondText;

        public string ThirdText;

        public string FourthText;

        public float Score;

        public string Describe() => string.Format(Localization.Strings2.WE5rZTT0(), FirstText, SecondText, ThirdText, FourthText, Score);
        public string Summarize() => string.Format(Localization.Strings2.WE5rZTT0(), FirstText, SecondText, ThirdText, FourthText, Score);
        public string ToDisplayText() => string.Format(Localization.Strings2.WE5rZTT0(), FirstText, SecondText, ThirdText, FourthText, Score);
        public string Render() => string.Format(Localization.Strings2.WE5rZTT0(), FirstText, SecondText, ThirdText, FourthText, Score);
    }
}
