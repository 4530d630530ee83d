/*
 * Declares callback delegates and an environment enum, and extends the base gateway with connect,
 * authorization and payment-by-id calls that report back through callbacks.
 */
using SDKConfig;
using UnityEngine;

namespace AdSdk
{
    public delegate void ActionHandler();

    public enum ApiEnvironment
    {
        /// <summary>
        /// Explicit values keep Sandbox at 0 and Production at 1 even if the members are reordered.
        /// </summary>
        Sandbox = 0,
        Production = 1
    }

    public delegate void ErrorCallback(string errorCode);

    public delegate void ProgressCallback(float progress);

    public delegate void SignalHandler();

    public delegate void ResultCallback(bool result);

    public delegate void ResponseCallback(bool result, string text, long responseCode);

    public interface IPaymentProcessor : IPaymentGateway
    {
        void Connect(); 

        void RequestAuthorization(System.Action<bool> onResult); 

        void ProcessPayment(string id,
        System.Action<bool> onResult,
        System.Action onComplete);
    }
}
