using System;
using System.Collections.Generic;
using OPS.Obfuscator.Attribute;

namespace AdSdk
{
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public static class KeyMatchExtensions
    {
        /// <summary>
        /// Normalized key matching.
        /// Searches through the dictionary for a key that equals the specified key after normalization.
        /// Returns the value of the first matching key.
        /// </summary>
        public static bool TryGetValueByNormalizedKey(this Dictionary<string, object> dictionary, string key, out object value)
        {
            value = null;
            
            if (dictionary == null)
            {
                DebugLogger.LogErrorText(Strings.StringTable.GetNullDictionaryMessage());
                return false;
            }

            if (string.IsNullOrWhiteSpace(key))
            {
                return false;
            }

            string target = NormalizeKey(key);

            // Search through all keys for a match
            foreach (var kvp in dictionary)
            {
                if (NormalizeKey(kvp.Key) == target)
                {
                    value = kvp.Value;
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Case-insensitive exact key matching.
        /// Searches through the dictionary for keys that exactly match the specified string (case-insensitive).
        /// Returns the first matching key and its value.
        /// </summary>
        public static bool TryGetValueByNormalizedAlias(this Dictionary<string, object> dictionary, string key, out object value)
        {
            value = null;
            
            if (dictionary == null)
            {
                DebugLogger.LogErrorText(Strings.StringTable.GetNullDictionaryMessage());
                return false;
            }

            if (string.IsNullOrWhiteSpace(key))
            {
                return false;
            }

            string target = NormalizeKey(key);

            // Search through all keys for a match
            foreach (var kvp in dictionary)
            {
                if (NormalizeKey(kvp.Key) == target)
                {
                    value = kvp.Value;
                    return true;
                }
            }

            return false;
        }

        private static string NormalizeKey(string text)
        {
            return text.Replace(Strings.StringTable.GetString4(), Strings.StringTable.GetString10()).ToLowerInvariant();
        }
    }
}
