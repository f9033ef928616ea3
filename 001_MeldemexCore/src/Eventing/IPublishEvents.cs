/*
 * Publishes a message of any type to whatever listens for it.
 */
namespace Meldemex.Core.Eventing
{
    public interface IPublishEvents
    {
        void Publish<T>(T message);
    }
}
