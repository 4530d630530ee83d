/*
 * Base contract that IPaymentCanceller, IPaymentProcessor, IPaymentNotifier and IPaymentSession
 * all extend: setup, availability check, configuration, listener registration, and reading amount,
 * reference and status.
 */
namespace AdSdk
{
    public interface IPaymentGateway
    {
        void Initialize(); 

        bool IsAvailable();

        void Configure(DisplayRecord record);

        void RegisterListener(Measurement listener);

        void UnregisterListener(Measurement listener);

        double GetAmount();

        string GetReference();

        TextRecord GetStatus();
    }
}
