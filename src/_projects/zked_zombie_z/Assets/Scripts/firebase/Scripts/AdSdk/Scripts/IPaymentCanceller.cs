/*
 * Adds reset, cancellation and refund-by-id to the base gateway contract, reporting completion
 * through callbacks.
 */
using SDKConfig;
using UnityEngine;

namespace AdSdk
{
    public interface IPaymentCanceller : IPaymentGateway
    {
        void Reset(); 

        void Cancel(System.Action onCancelled); 

        void Refund(string id, System.Action onComplete);
    }
}
