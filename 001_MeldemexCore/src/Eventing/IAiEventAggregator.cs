/*
 * A publisher that also registers typed callbacks and returns a subscription handle for each.
 */
using System;

namespace Meldemex.Core.Eventing
{
    public interface IAiEventAggregator : IPublishEvents
    {
        AiEventSubscription<T> Subscribe<T>(Action<T> callback);
    }
}
