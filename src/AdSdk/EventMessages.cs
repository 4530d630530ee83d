namespace AdSdk
{
    /// <summary>A message that EventBus carries.</summary>
    public interface IMessage
    {
    }

    /// <summary>The base of the messages published through ObjectExtensions.</summary>
    public abstract class EventTarget : IMessage
    {
    }
}
