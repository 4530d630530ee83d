namespace AdSdk
{
    /// <summary>The SDK's own version: its name (Prefix), its code (Suffix), and the version reported with every event.</summary>
    public static class ValueWrapper
    {
        public static readonly string Prefix = "1.0.3";
        public static readonly string Suffix = "103";
        public static string WrappedValue => Prefix;
    }
}
