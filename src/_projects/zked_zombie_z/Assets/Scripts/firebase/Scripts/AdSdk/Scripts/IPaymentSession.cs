/*
 * Defines two gateway extensions: a notifier that can disconnect, and a session that opens, closes
 * and runs string commands with completion callbacks.
 */
using System;
using SDKConfig;
using UnityEngine;

namespace AdSdk
{
    public interface IPaymentNotifier : IPaymentGateway
    {
        void Disconnect();
    }

    public interface IPaymentSession : IPaymentGateway
    { 
        void Open(); 

        void Close(System.Action onClosed); 

        void ExecuteCommand(string command, System.Action onComplete);
    }
}
