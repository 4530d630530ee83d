// Stand-in for Unity's iOS 14 Advertising Support package (App Tracking Transparency prompt). The user's
// answer comes from a setting (ADSDK_ATT_ANSWER: AUTHORIZED, DENIED, RESTRICTED; AUTHORIZED by default),
// on a later frame after the prompt; before any prompt the status is NOT_DETERMINED.
using System;
using UnityEngine;

namespace Unity.Advertisement.IosSupport
{
    public static class ATTrackingStatusBinding
    {
        public enum AuthorizationTrackingStatus { NOT_DETERMINED = 0, RESTRICTED = 1, DENIED = 2, AUTHORIZED = 3 }

        public static AuthorizationTrackingStatus Answer =
            Enum.TryParse(Environment.GetEnvironmentVariable("ADSDK_ATT_ANSWER"), out AuthorizationTrackingStatus a) ? a : AuthorizationTrackingStatus.AUTHORIZED;
        private static AuthorizationTrackingStatus status = AuthorizationTrackingStatus.NOT_DETERMINED;

        public static AuthorizationTrackingStatus GetAuthorizationTrackingStatus() => status;

        public static void RequestAuthorizationTracking(Action<int> callback)
        {
            EngineLoop.Post(() =>
            {
                status = Answer;
                callback?.Invoke((int)status);
            });
        }

        /// <summary>Forgets the answer, as a fresh install would.</summary>
        public static void Reset() { status = AuthorizationTrackingStatus.NOT_DETERMINED; }
    }
}
