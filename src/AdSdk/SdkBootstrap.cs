/*
 * Keeps one shared URL path, a per-day usage allowance and the setup of session objects behind
 * static calls. Every Get*Url method, CurrentUrl and FullUrl read the field currentUrl, and every
 * Set*Url method and the CurrentUrl setter write it. FullUrl and GetFullUrl also put the fixed
 * prefix in front of it. Each Log* and Has* method goes to DailyUsageLimiter under the single key
 * ApiConstants.InHouse + ApiConstants.DailyLimitSuffix. The two ApplyRemote* methods take a
 * dictionary that can replace the path and set that key's threshold. Each Start* method logs, sets
 * the logger's debug mode, builds and initializes a client and a tracker, and passes both to a
 * callback.
 */
using System;
using System.Collections.Generic;
using OPS.Obfuscator.Attribute;

namespace AdSdk {
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    [NotObfuscatedCause("Namespace: Because of the global Namespace obfuscation settings.")]
    public class SdkBootstrap {
        /// <summary>
        /// Read from the string table once, when the type is initialized. It is never reassigned,
        /// and FullUrl and GetFullUrl put it in front of the current path.
        /// </summary>
        private static readonly string urlPrefix = Strings.StringTable.GetUrlPrefix();
        /// <summary>
        /// The one mutable path that every URL accessor shares, starting from the string table's
        /// default path. Whichever setter runs last wins, whatever its name, and no setter here
        /// stores a null or empty value.
        /// </summary>
        private static string currentUrl = Strings.StringTable.GetDefaultPath();
        /// <summary>
        /// Sets up a session in a fixed order: log the start message, apply SDKConfig.IsDebug to
        /// the global logger, initialize the client, initialize the tracker, then hand both to the
        /// callback. The debug mode is applied first so it is in place before either object's
        /// Initialize runs.
        /// </summary>
        public static void InitializeSdk(Action<SessionClient, SessionTracker> onReady) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetInitMessage());
            global::Logger.SetDebugMode(SDKConfig.IsDebug);
            SessionClient client = new SessionClient();
            client.Initialize();
            SessionTracker tracker = new SessionTracker();
            tracker.Initialize();
            // A null callback is allowed: the client and tracker are still created and
            // initialized, but no caller gets a reference to them.
            if (onReady != null) {
                onReady(client, tracker);
            }
        }

        /// <summary>
        /// Returns the shared path, the same value that every other Get*Url method returns.
        /// </summary>
        public static string GetLastUrl() {
            return currentUrl;
        }

        /// <summary>
        /// Runs the same setup sequence as InitializeSdk; only the logged message differs.
        /// </summary>
        public static void StartDebugSession(Action<SessionClient, SessionTracker> onReady) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetDebugSessionMessage());
            global::Logger.SetDebugMode(SDKConfig.IsDebug);
            SessionClient client = new SessionClient();
            client.Initialize();
            SessionTracker tracker = new SessionTracker();
            tracker.Initialize();
            if (onReady != null) {
                onReady(client, tracker);
            }
        }

        /// <summary>
        /// Only asks the limiter whether the shared daily key is still available. Unlike the Log*
        /// methods, it does not call Consume.
        /// </summary>
        public static bool HasPendingFlag() {
            return DailyUsageLimiter.IsAvailable(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
        }

        /// <summary>
        /// A null or empty argument is ignored and the previous path stays. For example,
        /// SetLastUrl("a") followed by SetLastUrl("") leaves "a" for every getter.
        /// </summary>
        public static void SetLastUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        /// <summary>
        /// Calls Consume on the shared daily key and writes the returned count into the string
        /// table's first usage format. Each call consumes as well as logs, and all Log* methods
        /// here use the same key.
        /// </summary>
        public static void LogPageCount() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat1(), count));
        }

        /// <summary>
        /// Writes the same shared field as SetLastUrl, under the same non-empty rule.
        /// </summary>
        public static void SetSavedUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        /// <summary>
        /// Same as LogPageCount, but formats the count with the second usage format.
        /// </summary>
        public static void LogPageTotal() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat2(), count));
        }

        /// <summary>
        /// Consumes the shared key once and logs the count with the third usage format.
        /// </summary>
        public static void LogCacheCount() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat3(), count));
        }

        public static string GetSavedUrl() {
            return currentUrl;
        }

        /// <summary>
        /// Writes currentUrl only when the argument is non-empty.
        /// </summary>
        public static void SetPageUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        /// <summary>
        /// Consumes the shared key once and logs the count with the fourth usage format.
        /// </summary>
        public static void LogCacheTotal() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat4(), count));
        }

        public static string GetPageUrl() {
            return currentUrl;
        }

        public static string GetSourceUrl() {
            return currentUrl;
        }

        /// <summary>
        /// The dictionary must be non-null, and ToString is called on any matching value directly,
        /// so a matching entry must not be null. The URL goes through the CurrentUrl setter, so a
        /// value whose text is empty leaves the path as it was.
        /// </summary>
        public static void ApplyRemoteConfig(Dictionary<string, object> config) {
            object urlValue;
            if (config.TryGetValue(Strings.StringTable.GetUrlKey(), out urlValue)) {
                CurrentUrl = urlValue.ToString();
            }

            object limitValue;
            // The limit is parsed as an int. For example, "25" sets the shared key's threshold to
            // 25. Text like "abc" or "2.5" fails to parse, leaves the threshold unchanged and is
            // logged after the invalid-limit message.
            if (config.TryGetValue(Strings.StringTable.GetLimitKey(), out limitValue)) {
                string limitText = limitValue.ToString();
                int limit;
                if (int.TryParse(limitText, out limit)) {
                    DailyUsageLimiter.SetThreshold(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix, limit);
                }
                else {
                    DebugLogger.LogInfoPortion(Strings.StringTable.GetInvalidLimitMessage() + limitText);
                }
            }
        }

        /// <summary>
        /// Consumes the shared key once and logs with the third usage format, the same output as
        /// LogCacheCount.
        /// </summary>
        public static void LogEntryCount() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat3(), count));
        }

        /// <summary>
        /// Consumes the shared key once and logs the count with the fifth usage format.
        /// </summary>
        public static void LogEntryTotal() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat5(), count));
        }

        public static string GetRequestUrl() {
            return currentUrl;
        }

        /// <summary>
        /// Consumes the shared key once and logs with the fifth usage format.
        /// </summary>
        public static void LogStoredCount() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat5(), count));
        }

        /// <summary>
        /// Writes the shared path; null or empty input is dropped.
        /// </summary>
        public static void SetFallbackUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        /// <summary>
        /// Consumes the shared key once and logs with the first usage format.
        /// </summary>
        public static void LogStoredTotal() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat1(), count));
        }

        /// <summary>
        /// Joins the prefix and the current path with no separator added. With prefix P and path x
        /// the result is Px, so any slash must already be in one of the two parts.
        /// </summary>
        public static string FullUrl {
            get { return urlPrefix + CurrentUrl; }
        }

        /// <summary>
        /// Writes the shared path only when the argument is non-empty.
        /// </summary>
        public static void SetTargetUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        /// <summary>
        /// Writes the shared path only when the argument is non-empty.
        /// </summary>
        public static void SetRequestUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        /// <summary>
        /// The property form of the shared path, used by the ApplyRemote* methods and FullUrl. Its
        /// setter has the same non-empty rule as the Set*Url methods.
        /// </summary>
        public static string CurrentUrl {
            get { return currentUrl; }
            set {
                if (!string.IsNullOrEmpty(value)) {
                    currentUrl = value;
                }
            }
        }

        /// <summary>
        /// Same client and tracker setup as InitializeSdk, logging the general session message.
        /// </summary>
        public static void StartSessionWithSetup(Action<SessionClient, SessionTracker> onReady) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetSessionMessage());
            global::Logger.SetDebugMode(SDKConfig.IsDebug);
            SessionClient client = new SessionClient();
            client.Initialize();
            SessionTracker tracker = new SessionTracker();
            tracker.Initialize();
            if (onReady != null) {
                onReady(client, tracker);
            }
        }

        /// <summary>
        /// Writes the shared path only when the argument is non-empty.
        /// </summary>
        public static void SetNextUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        public static string GetNextUrl() {
            return currentUrl;
        }

        /// <summary>
        /// Gives the same result as the FullUrl property.
        /// </summary>
        public static string GetFullUrl() {
            return urlPrefix + CurrentUrl;
        }

        public static string GetBackupUrl() {
            return currentUrl;
        }

        /// <summary>
        /// Consumes the shared key once and logs with the first usage format.
        /// </summary>
        public static void LogLoadedCount() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat1(), count));
        }

        /// <summary>
        /// Same setup sequence as StartSessionWithSetup, with the same logged message.
        /// </summary>
        public static void StartDefaultSession(Action<SessionClient, SessionTracker> onReady) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetSessionMessage());
            global::Logger.SetDebugMode(SDKConfig.IsDebug);
            SessionClient client = new SessionClient();
            client.Initialize();
            SessionTracker tracker = new SessionTracker();
            tracker.Initialize();
            if (onReady != null) {
                onReady(client, tracker);
            }
        }

        /// <summary>
        /// Consumes the shared key once and logs with the fourth usage format.
        /// </summary>
        public static void LogLoadedTotal() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat4(), count));
        }

        /// <summary>
        /// Consumes the shared key once and logs with the first usage format.
        /// </summary>
        public static void LogPendingCount() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat1(), count));
        }

        /// <summary>
        /// Same setup sequence as InitializeSdk; it logs the tracked-session message first.
        /// </summary>
        public static void StartTrackedSession(Action<SessionClient, SessionTracker> onReady) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetTrackedSessionMessage());
            global::Logger.SetDebugMode(SDKConfig.IsDebug);
            SessionClient client = new SessionClient();
            client.Initialize();
            SessionTracker tracker = new SessionTracker();
            tracker.Initialize();
            if (onReady != null) {
                onReady(client, tracker);
            }
        }

        /// <summary>
        /// Writes the shared path only when the argument is non-empty.
        /// </summary>
        public static void SetBackupUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        public static void SetCachedUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        /// <summary>
        /// Consumes the shared key once and logs with the third usage format.
        /// </summary>
        public static void LogPendingTotal() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat3(), count));
        }

        /// <summary>
        /// The same availability check as HasPendingFlag, with nothing consumed.
        /// </summary>
        public static bool HasCachedEntry() {
            return DailyUsageLimiter.IsAvailable(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
        }

        /// <summary>
        /// Consumes the shared key once and logs with the third usage format.
        /// </summary>
        public static void LogFailedCount() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat3(), count));
        }

        public static void SetRedirectUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        /// <summary>
        /// Same setup sequence, logging the general session message.
        /// </summary>
        public static void StartSessionCore(Action<SessionClient, SessionTracker> onReady) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetSessionMessage());
            global::Logger.SetDebugMode(SDKConfig.IsDebug);
            SessionClient client = new SessionClient();
            client.Initialize();
            SessionTracker tracker = new SessionTracker();
            tracker.Initialize();
            if (onReady != null) {
                onReady(client, tracker);
            }
        }

        /// <summary>
        /// Same setup sequence; only the alternate-session message differs.
        /// </summary>
        public static void StartAlternateSession(Action<SessionClient, SessionTracker> onReady) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetAlternateSessionMessage());
            global::Logger.SetDebugMode(SDKConfig.IsDebug);
            SessionClient client = new SessionClient();
            client.Initialize();
            SessionTracker tracker = new SessionTracker();
            tracker.Initialize();
            if (onReady != null) {
                onReady(client, tracker);
            }
        }

        /// <summary>
        /// Consumes the shared key once and logs with the second usage format.
        /// </summary>
        public static void LogFailedTotal() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat2(), count));
        }

        public static string GetCachedUrl() {
            return currentUrl;
        }

        public static string GetRedirectUrl() {
            return currentUrl;
        }

        /// <summary>
        /// The same availability check as HasPendingFlag.
        /// </summary>
        public static bool HasCachedData() {
            return DailyUsageLimiter.IsAvailable(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
        }

        public static string GetOriginUrl() {
            return currentUrl;
        }

        public static string GetReferrerUrl() {
            return currentUrl;
        }

        /// <summary>
        /// Same setup sequence, logging the general session message.
        /// </summary>
        public static void StartReadySession(Action<SessionClient, SessionTracker> onReady) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetSessionMessage());
            global::Logger.SetDebugMode(SDKConfig.IsDebug);
            SessionClient client = new SessionClient();
            client.Initialize();
            SessionTracker tracker = new SessionTracker();
            tracker.Initialize();
            if (onReady != null) {
                onReady(client, tracker);
            }
        }

        /// <summary>
        /// The same availability check as HasPendingFlag.
        /// </summary>
        public static bool HasCachedValue() {
            return DailyUsageLimiter.IsAvailable(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
        }

        /// <summary>
        /// Same setup sequence, logging the general session message.
        /// </summary>
        public static void StartPendingSession(Action<SessionClient, SessionTracker> onReady) {
            DebugLogger.LogInfoPortion(Strings.StringTable.GetSessionMessage());
            global::Logger.SetDebugMode(SDKConfig.IsDebug);
            SessionClient client = new SessionClient();
            client.Initialize();
            SessionTracker tracker = new SessionTracker();
            tracker.Initialize();
            if (onReady != null) {
                onReady(client, tracker);
            }
        }

        public static string GetStoredUrl() {
            return currentUrl;
        }

        /// <summary>
        /// Consumes the shared key once and logs with the third usage format.
        /// </summary>
        public static void LogSavedTotal() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat3(), count));
        }

        /// <summary>
        /// Consumes the shared key once and logs with the first usage format.
        /// </summary>
        public static void LogSavedCount() {
            int count = DailyUsageLimiter.Consume(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix);
            DebugLogger.LogInfoPortion(String.Format(Strings.StringTable.GetUsageFormat1(), count));
        }

        public static void SetOriginUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        public static void SetSourceUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        /// <summary>
        /// Writes the shared path only when the argument is non-empty. Despite its name, it changes
        /// the current value, not the starting one.
        /// </summary>
        public static void SetDefaultUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        public static void SetActiveUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        public static string GetDefaultUrl() {
            return currentUrl;
        }

        public static void SetStoredUrl(string url) {
            if (!string.IsNullOrEmpty(url)) {
                currentUrl = url;
            }
        }

        public static string GetActiveUrl() {
            return currentUrl;
        }

        /// <summary>
        /// Does the same two steps as ApplyRemoteConfig, but looks up its URL key and limit key
        /// under other string-table entries. The same rules hold: the dictionary and any matching
        /// values must be non-null, an empty URL text is ignored, and an unparsable limit is only
        /// logged.
        /// </summary>
        public static void ApplyRemoteOverrides(Dictionary<string, object> overrides) {
            object urlValue;
            if (overrides.TryGetValue(Strings.StringTable.GetUrlOverrideKey(), out urlValue)) {
                CurrentUrl = urlValue.ToString();
            }

            object limitValue;
            if (overrides.TryGetValue(Strings.StringTable.GetString194(), out limitValue)) {
                string limitText = limitValue.ToString();
                int limit;
                if (int.TryParse(limitText, out limit)) {
                    DailyUsageLimiter.SetThreshold(ApiConstants.InHouse + ApiConstants.DailyLimitSuffix, limit);
                }
                else {
                    // Logs the raw limit text after the message from the string table; the
                    // threshold keeps its previous value.
                    DebugLogger.LogInfoPortion(Strings.StringTable.GetString195() + limitText);
                }
            }
        }
    }
}
