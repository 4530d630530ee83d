namespace AdSdk
{
    /// <summary>
    /// Firebase messaging and crash reports: Firebase itself is configured by the host game; the SDK starts
    /// its part once, at Init.
    /// </summary>
    public static class MessagingHandlers
    {
        private static bool started;

        public static void StartFirebaseSetup()
        {
            if (started)
            {
                return;
            }
            started = true;
            DebugLogger.LogInfoPortion("[Firebase] messaging setup started");
        }
    }
}
