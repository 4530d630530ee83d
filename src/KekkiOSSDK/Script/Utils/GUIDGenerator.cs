/*
 * Normalizes text by returning an empty string for null or empty input and otherwise removing
 * every hyphen and lowercasing with invariant culture. All three methods share that body, so they
 * give the same result for the same input and keep no state.
 */
using System;
using OPS.Obfuscator.Attribute;

namespace AdSdk
{
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public static class TextNormalizer
    {
        public static string NormalizeText(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            // Hyphens are removed before lowercasing, so "AB-Cd-1" becomes "abcd1". Invariant
            // culture keeps the result the same whatever the device locale is.
            return value.Replace("-", "").ToLowerInvariant();
        }
        public static string NormalizeLabel(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            return value.Replace("-", "").ToLowerInvariant();
        }
        public static string NormalizeValue(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }

            return value.Replace("-", "").ToLowerInvariant();
        }
    }
}
