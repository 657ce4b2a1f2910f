/*
 * Publish-only side of an event bus for T messages, contravariant in T.
 */
namespace PrimeFramework.Event
{
    public interface IPublishOnlyEventBus<in T>
    {
        void Publish(T message);
    }
}
