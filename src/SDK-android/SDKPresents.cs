/*
 * Holds configuration key strings and a set of static accessors that mostly return
 * CountryCodeProvider.GetCountryCode(). Many accessors first log the value with a label through
 * DebugLogger.LogInfoPortion, then call the provider again for the value they return. The
 * CompareMode methods upper-case ModeName, which logs on each read, and test it for an exact
 * match. The remaining helpers create random GUID strings and copy a dictionary, cloning each
 * value.
 */
namespace AdSdk
{
    /// <summary>
    /// Six read-only keys, each filled once from a Localization.Strings2 accessor during type
    /// initialization.
    /// </summary>
    public class ConfigKeys
    {
        public readonly static string FirstKey = Localization.Strings2.FirstKeyText();

        public readonly static string SecondKey = Localization.Strings2.SecondKeyText();

        public readonly static string ThirdKey = Localization.Strings2.ThirdKeyText();

        public readonly static string FourthKey = Localization.Strings2.FourthKeyText();

        public readonly static string FifthKey = Localization.Strings2.FifthKeyText();

        public readonly static string SixthKey = Localization.Strings2.SixthKeyText();
    }

    /// <summary>
    /// Static helpers; none of them hold state between calls.
    /// </summary>
    public class SessionUtility
    {
        /// <summary>
        /// Returns the provider's value directly, without logging.
        /// </summary>
        public static string Identifier
        {
            get { return CountryCodeProvider.GetCountryCode(); }
        }

        /// <summary>
        /// Calls GetCountryCode twice: once for the logged local and once for the return value, so
        /// the returned string is not the local that was logged.
        /// </summary>
        public static string ResolveValueA()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelA() + userId);
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueB()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelB() + userId);
            return CountryCodeProvider.GetCountryCode();
        }

        /// <summary>
        /// Each call makes a new random GUID in the default format: 32 lowercase hex digits in
        /// groups separated by four hyphens, 36 characters in all.
        /// </summary>
        public static string GenerateGuidA()
        {
            return System.Guid.NewGuid().ToString();
        }

        public static string ResolveValueC()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelA() + userId);
            return CountryCodeProvider.GetCountryCode();
        }

        /// <summary>
        /// ToUpper uses the current culture and Equals is ordinal and case-sensitive, so this is
        /// true only if the accessor text is already upper case. A null country code throws at
        /// ToUpper.
        /// </summary>
        public static bool CompareModeA()
        {
            return ModeName.ToUpper().Equals(Localization.Strings2.ModeTextA());
        }

        public static string GenerateGuidB()
        {
            return System.Guid.NewGuid().ToString();
        }

        public static string ResolveValueD()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelA() + userId);
            return CountryCodeProvider.GetCountryCode();
        }

        /// <summary>
        /// Every read logs through label C before returning, so each CompareMode call also writes a
        /// log line.
        /// </summary>
        public static string ModeName
        {
            get
            {
                string userId = CountryCodeProvider.GetCountryCode();
                DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelC() + userId);
                return CountryCodeProvider.GetCountryCode();
            }
        }

        public static string ResolveValueE()
        {
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueF()
        {
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueG()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelD() + userId);
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueH()
        {
            return CountryCodeProvider.GetCountryCode();
        }

        /// <summary>
        /// CompareModeB, C and E all compare against ModeTextB and give the same result.
        /// </summary>
        public static bool CompareModeB()
        {
            return ModeName.ToUpper().Equals(Localization.Strings2.ModeTextB());
        }

        public static string ResolveValueI()
        {
            return CountryCodeProvider.GetCountryCode();
        }

        /// <summary>
        /// Builds a new dictionary with the same keys, each value replaced by its Clone() cast back
        /// to TValue; the keys themselves are not cloned. The copy uses the default key comparer,
        /// not the source's. For example, {"a": v} becomes {"a": v.Clone()}. A null value throws at
        /// Clone, and a Clone result that is not a TValue throws at the cast.
        /// </summary>
        public static System.Collections.Generic.Dictionary<TKey, TValue> CloneDictionary<TKey, TValue>(System.Collections.Generic.Dictionary<TKey, TValue> biddingRequests) where TValue : System.ICloneable
        {
            System.Collections.Generic.Dictionary<TKey, TValue> copyDictionary = new System.Collections.Generic.Dictionary<TKey, TValue>();
            foreach (System.Collections.Generic.KeyValuePair<TKey, TValue> keyValuePair in biddingRequests)
            {
                copyDictionary[keyValuePair.Key] = (TValue)keyValuePair.Value.Clone();
            }
            return copyDictionary;
        }

        public static string ResolveValueJ()
        {
            return CountryCodeProvider.GetCountryCode();
        }

        public static string GenerateGuidC()
        {
            return System.Guid.NewGuid().ToString();
        }

        public static string ResolveValueK()
        {
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueL()
        {
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueM()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelE() + userId);
            return CountryCodeProvider.GetCountryCode();
        }

        public static bool CompareModeC()
        {
            return ModeName.ToUpper().Equals(Localization.Strings2.ModeTextB());
        }

        public static string ResolveValueN()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelB() + userId);
            return CountryCodeProvider.GetCountryCode();
        }

        /// <summary>
        /// The only comparison against ModeTextC.
        /// </summary>
        public static bool CompareModeD()
        {
            return ModeName.ToUpper().Equals(Localization.Strings2.ModeTextC());
        }

        public static string ResolveValueO()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelD() + userId);
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueP()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelC() + userId);
            return CountryCodeProvider.GetCountryCode();
        }

        public static bool CompareModeE()
        {
            return ModeName.ToUpper().Equals(Localization.Strings2.ModeTextB());
        }

        public static string ResolveValueQ()
        {
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueR()
        {
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueS()
        {
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueT()
        {
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueU()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelC() + userId);
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueV()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelD() + userId);
            return CountryCodeProvider.GetCountryCode();
        }

        /// <summary>
        /// Compares against ModeTextA, the same as CompareModeA.
        /// </summary>
        public static bool CompareModeF()
        {
            return ModeName.ToUpper().Equals(Localization.Strings2.ModeTextA());
        }

        public static string ResolveValueW()
        {
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueX()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelD() + userId);
            return CountryCodeProvider.GetCountryCode();
        }

        public static string ResolveValueY()
        {
            string userId = CountryCodeProvider.GetCountryCode();
            DebugLogger.LogInfoPortion(Localization.Strings2.LogLabelC() + userId);
            return CountryCodeProvider.GetCountryCode();
        }
    }
}
