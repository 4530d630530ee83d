/*
 * Static entry points for showing rewarded, interstitial, app-open and splash ads. Each show
 * method first sends a level event through EventReporter and checks that its adapter list is
 * non-empty. It then asks a selector for one adapter and hands the caller's tag and callbacks to
 * it. When the list is empty or the selector returns null, the method logs the problem, sends a
 * settings event with the reason and invokes the caller's callback itself, so the caller still
 * hears back when nothing is shown. Initialize wires the SDK's configuration events to handlers
 * before asking the SDK to restart its configuration.
 */
namespace AdSdk
{
    using Newtonsoft.Json;
    using System;
    using UnityEngine;

    #pragma warning disable
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because the type might be a type called through reflection.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Class: Obfuscation of MonoBehaviours in Third Party Assemblies got deactivated by settings.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Obfuscation of MonoBehaviours in Third Party Assemblies got deactivated by settings.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Class: Obfuscation of MonoBehaviours in Third Party Assemblies got deactivated by settings.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Class: Because the type might be a type called through reflection.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Obfuscation of MonoBehaviours in Third Party Assemblies got deactivated by settings.")]
    [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Namespace: Because of the global Namespace obfuscation settings.")] public partial class PrisaZaADCOMPONENT : MonoBehaviour
    {
        /// <summary>
        /// Both fields are static, so a single value is shared by every instance of the component
        /// for as long as the class is loaded.
        /// </summary>
        static Tally auctionState;
        static UnityTimer.Timer refreshTimer;

        /// <summary>
        /// Shows Rewarded Ad
        /// </summary>
        /// <param name="tag">Tag</param>
        /// <param name="onResult">Callback with the result</param>
        /// <param name="onClosed">Callback on Close</param>
        public static void ShowRewarded(string tag = null, Action<bool> onResult = null, Action onClosed = null)
        {
            // The level event is sent before any check, so every call is reported, including calls
            // that end in failure.
            EventReporter.SendLevelEvent(EventReporter.EventKeys.ActionKey.ToString(), tag, "Loading", "Start");

            // On an empty list, onResult gets false before the settings event is sent. onClosed is
            // not called on this path or on the null-adapter path below, so a caller can only
            // learn of the failure through onResult.
            if (rewardedAds.Count <= 0)
            {
                DebugLogger.LogWarningReport("No Native Adaper");
                if (onResult != null)
                {
                    onResult(false);
                }

                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), tag, "Failed", "No Ad Adapters Available");

                return;
            }

            // FindBestNativeUnit can still return null when the list is non-empty; the else branch
            // handles that case.
            IPaymentProcessor adapter = FindBestNativeUnit();

            if (adapter != null)
            {
                DebugLogger.LogInfoPortion("Ad Available");

                // From here the adapter holds both callbacks; this method neither waits for the
                // result nor inspects it.
                adapter.ProcessPayment(tag, onResult, onClosed);
            }
            else
            {
                // Here the settings event is sent before onResult(false), the reverse of the order
                // used on the empty-list path.
                EventReporter.SendSettingsEvent(EventReporter.EventKeys.ActionKey.ToString(), tag, "Not Loaded", "Loading Not Yet Completed.");

                DebugLogger.LogErrorText("No Ad Adapters Available");

                if (onResult != null)
                {
                    onResult(false);
                }
            }
        }

        /// <summary>
        /// Shows Splash Ad
        /// </summary>
        /// <param name="hide">Callback when the ad is closed or not shown</param>
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Because the method might be a gui method.")][OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Because the method might be a gui method.")]
            public static void ShowSplash(Action hide = null)
        {
            // The category event carries the literal "NULL" in its other fields. On either failure
            // path, hide runs exactly once, synchronously, before the method returns.
            EventReporter.SendLevelEvent(EventReporter.EventKeys.CategoryKey.ToString(), "NULL", "NULL", "NULL");
            if (appOpenAdapters.Count <= 0)
            {
                DebugLogger.LogWarningReport("No Ad Adapaters");
                if (hide != null)
                {
                    hide();
                }

                EventReporter.SendSettingsEvent(EventReporter.EventKeys.CategoryKey.ToString(), "NULL", "NULL", "No Ad Adapaters");
            }
            else
            {
                // Emptiness is checked on appOpenAdapters, but the adapter comes from
                // SelectBannerByZeroFloor. hide is passed to Cancel, and from then on the adapter
                // decides when to call it.
                IPaymentCanceller adapter = SelectBannerByZeroFloor();

                if (adapter != null)
                {
                    adapter.Cancel(hide);
                }
                else
                {
                    DebugLogger.LogErrorText("No Ad Adapaters");

                    if (hide != null)
                    {
                        hide();
                    }

                    EventReporter.SendSettingsEvent(EventReporter.EventKeys.CategoryKey.ToString(), "NULL", "NULL", "Not Loaded");
                }
            }
        }

        /// <summary>
        /// Shows App Open Ad
        /// </summary>
        /// <param name="callback">Callback when the ad is closed or not shown</param>
        public static void ShowAppOpenAd(Action callback = null)
        {
            // This method has the same flow as ShowSplash, with callback in place of hide and the
            // same adapter choice and event fields.
            EventReporter.SendLevelEvent(EventReporter.EventKeys.CategoryKey.ToString(), "NULL", "NULL", "NULL");
            if (appOpenAdapters.Count <= 0)
            {
                DebugLogger.LogWarningReport("No Ad Adapaters");
                if (callback != null)
                {
                    callback();
                }

                EventReporter.SendSettingsEvent(EventReporter.EventKeys.CategoryKey.ToString(), "NULL", "NULL", "No Ad Adapaters");
            }
            else
            {
                IPaymentCanceller adapter = SelectBannerByZeroFloor();

                if (adapter != null)
                {
                    adapter.Cancel(callback);
                }
                else
                {
                    DebugLogger.LogErrorText("No Ad Adapaters");

                    if (callback != null)
                    {
                        callback();
                    }

                    EventReporter.SendSettingsEvent(EventReporter.EventKeys.CategoryKey.ToString(), "NULL", "NULL", "Not Loaded");
                }
            }
        }

        /// <summary>
        /// Checks whether an interstitial ad is ready
        /// </summary>
        public static bool IsInterstitialReady()
        {
            // Ready means three things together: the list is non-empty, PickRewardedByBid returns
            // an adapter, and that adapter reports IsAvailable. A non-empty list alone returns
            // false whenever the picked adapter is null or unavailable.
            if (interstitialAds.Count <= 0)
            {
                return false;
            }

            IPaymentSession adapter = PickRewardedByBid();
            if (adapter != null && adapter.IsAvailable())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Shows Interstitial Ad
        /// </summary>
        /// <param name="tag">Tag</param>
        /// <param name="hide">Callback on Close or Failed</param>
        [OPS.Obfuscator.Attribute.NotObfuscatedCauseAttribute("Because the method might be a gui method.")]
        public static void ShowInterstitial(string tag = null, Action hide = null)
        {
            IPaymentSession promoAdapter = null;
            // A linear scan finds the first InterstitialAdController2 in interstitialAds; because
            // of the break, any later instance of that type is ignored.
            for (int i = 0; i < interstitialAds.Count; i++)
            {
                if (interstitialAds[i] is InterstitialAdController2)
                {
                    promoAdapter = (InterstitialAdController2)interstitialAds[i];
                    break;
                }
            }
            // If no such controller exists, or it is not available, control falls through to
            // ShowBestInterstitial, which sends its own LabelKey event. Exactly one level event
            // therefore goes out on either path. Example: for a list [A, P] where P is an
            // unavailable InterstitialAdController2, ShowBestInterstitial(tag, hide) runs and asks
            // PickRewardedByBid for an adapter.
            if (promoAdapter != null && promoAdapter.IsAvailable())
            {
                EventReporter.SendLevelEvent(EventReporter.EventKeys.LabelKey.ToString(), tag, "NULL", "NULL");

                DebugLogger.LogInfoPortion("Showing Cross Promo as Interstitial");

                // On this path hide goes to the promo controller, so ShowBestInterstitial and its
                // failure callbacks are not involved.
                promoAdapter.ExecuteCommand(tag, hide);
            }
            else
            {
                ShowBestInterstitial(tag, hide);
            }
        }

        /// <summary>
        /// Shows Interstitial Ad
        /// </summary>
        /// <param name="a">Tag</param>
        /// <param name="t">Callback on Close or Failed</param>
        public static void ShowInterstitialWithPromo(string a = null, Action t = null)
        {
            // The logic matches ShowInterstitial exactly: a is the tag and t is the
            // close-or-failed callback.
            IPaymentSession promoAdapter = null;
            for (int i = 0; i < interstitialAds.Count; i++)
            {
                if (interstitialAds[i] is InterstitialAdController2)
                {
                    promoAdapter = (InterstitialAdController2)interstitialAds[i];
                    break;
                }
            }
            if (promoAdapter != null && promoAdapter.IsAvailable())
            {
                EventReporter.SendLevelEvent(EventReporter.EventKeys.LabelKey.ToString(), a, "NULL", "NULL");

                DebugLogger.LogInfoPortion("Showing Cross Promo as Interstitial");

                promoAdapter.ExecuteCommand(a, t);
            }
            else
            {
                ShowBestInterstitial(a, t);
            }
        }

        /// <summary>
        /// Registers the ad component with the SDK events and starts the configuration
        /// </summary>
        public static void Initialize()
        {
            // The handlers are attached before RestartConfig so that any of these events it raises
            // reach them. Each += adds another subscription, so run Initialize once; a second call
            // makes every handler fire twice per event.
            SdkManager.InitCompleted2 += InitializeAdSdk;
            SdkManager.AdSourceLoaded += RouteAdSourceData;
            // This event goes to the OnLayoutRefresh handler on the DelegateCache singleton, not
            // to a method of this class.
            SdkManager.AdConfigReceived += DelegateCache.Instance.OnLayoutRefresh;
            SdkManager.InitCompleted += SetupTimeoutTimer;
            SdkManager.RestartConfig();

            // The remaining event wiring happens only after the configuration restart has been
            // requested.
            RegisterEventHandlers();
        }

        /// <summary>
        /// Shows App Open Ad
        /// </summary>
        /// <param name="callback">Callback when the ad is closed or not shown</param>
        public static void ShowAppOpen(Action callback = null)
        {
            // This method has the same flow as ShowAppOpenAd, including the adapter choice through
            // SelectBannerByZeroFloor and the "NULL" event fields.
            EventReporter.SendLevelEvent(EventReporter.EventKeys.CategoryKey.ToString(), "NULL", "NULL", "NULL");
            if (appOpenAdapters.Count <= 0)
            {
                DebugLogger.LogWarningReport("No Ad Adapaters");
                if (callback != null)
                {
                    callback();
                }

                EventReporter.SendSettingsEvent(EventReporter.EventKeys.CategoryKey.ToString(), "NULL", "NULL", "No Ad Adapaters");
            }
            else
            {
                IPaymentCanceller adapter = SelectBannerByZeroFloor();

                if (adapter != null)
                {
                    adapter.Cancel(callback);
                }
                else
                {
                    DebugLogger.LogErrorText("No Ad Adapaters");

                    if (callback != null)
                    {
                        callback();
                    }

                    EventReporter.SendSettingsEvent(EventReporter.EventKeys.CategoryKey.ToString(), "NULL", "NULL", "Not Loaded");
                }
            }
        }

        /// <summary>
        /// Shows the highest bidding Interstitial Ad
        /// </summary>
        /// <param name="tag">Tag</param>
        /// <param name="onFailed">Callback on Close or Failed</param>
        public static void ShowBestInterstitial(string tag = null, Action onFailed = null)
        {
            // This event is also the one sent for the fallback path of ShowInterstitial and
            // ShowInterstitialWithPromo.
            EventReporter.SendLevelEvent(EventReporter.EventKeys.LabelKey.ToString(), tag, "NULL", "NULL");
            // On an empty list, onFailed runs before the settings event. On a null adapter, the
            // error is logged and onFailed also runs before the event.
            if (interstitialAds.Count <= 0)
            {
                DebugLogger.LogWarningReport("No Ad Adapter");
                if (onFailed != null)
                {
                    onFailed();
                }

                EventReporter.SendSettingsEvent(EventReporter.EventKeys.LabelKey.ToString(), tag, "NULL", "No Ad Adapter");
            }
            else
            {
                // Unlike IsInterstitialReady, no IsAvailable check is made here. Any non-null
                // adapter from PickRewardedByBid gets ExecuteCommand along with onFailed, so a
                // picked but unavailable adapter is left to handle the call itself.
                IPaymentSession adapter = PickRewardedByBid();

                if (adapter != null)
                {
                    adapter.ExecuteCommand(tag, onFailed);
                }
                else
                {
                    DebugLogger.LogErrorText("No Ad Adapter");
                    if (onFailed != null)
                    {
                        onFailed();
                    }

                    EventReporter.SendSettingsEvent(EventReporter.EventKeys.LabelKey.ToString(), tag, "NULL", "Not Loaded");
                }
            }
        }
    }
}
