/*
 * Delivers published messages to callbacks registered by message type, and holds each callback
 * only through a WeakReference so that a subscription does not keep its delegate alive. Subscribe
 * adds an entry. Publish picks the live callbacks whose delegate is an Action of the published
 * type and invokes them. Both paths remove entries whose delegate has been collected. Every access
 * to the shared list goes through _syncRoot, and both paths iterate over array snapshots, so
 * callbacks run outside the lock.
 */
namespace Meldemex.Core.Eventing
{
    using Container.Scanning;
    using System;
    using System.Collections.Generic;

    [ExcludeFromScan]
    public class AiEventAggregator : IAiEventAggregator, IPublishEvents
    {
        private readonly List<AiEventSubscription> _subscribers = new List<AiEventSubscription>();

        private readonly object _syncRoot = new object();

        private class AiEventSubscription
        {
            public AiEventSubscription(Type eventType, WeakReference subscriber)
            {
                EventType = eventType;
                Subscriber = subscriber;
            }

            public Type EventType { get; }
            public WeakReference Subscriber { get; }

            public override int GetHashCode()
            {
                return EventType.GetHashCode() ^ Subscriber.Target.GetHashCode();
            }
        }

        /// <summary>
        /// Returns null when this exact delegate instance is already registered. A separate
        /// delegate for the same method fails the ReferenceEquals test and is added again. The
        /// returned object holds the callback strongly, so while the caller keeps it, the weak
        /// entry stays alive.
        /// </summary>
        public AiEventSubscription<T> Subscribe<T>(Action<T> callback)
        {
            if (callback == null)
            {
                throw new ArgumentNullException(nameof(callback));
            }
            foreach (var existingSubscriber in GetReferences())
            {
                var del = (Delegate) existingSubscriber.Subscriber.Target;

                if (del == null)
                {
                    Unsubscribe(existingSubscriber);
                    continue;
                }

                if (del is Action<T> action && ReferenceEquals(action, callback))
                {
                    return null;
                }
            }

            var subscription = new AiEventSubscription(typeof(T), new WeakReference(callback));

            lock (_syncRoot)
            {
                _subscribers.Add(subscription);
            }

            return new AiEventSubscription<T>(typeof(T), callback);
        }

        public void Publish<T>(T message)
        {
            foreach (var subscriber in FilterApplicable<T>())
            {
                subscriber.Invoke(message);
            }
        }

        private IList<Action<T>> FilterApplicable<T>()
        {
            var subscribers = GetReferences();
            var filtered = new List<Action<T>>();

            foreach (var existingSubscriber in subscribers)
            {
                var del = (Delegate) existingSubscriber.Subscriber.Target;

                if (del == null)
                {
                    Unsubscribe(existingSubscriber);
                    continue;
                }

                // The is-test follows delegate variance. After Subscribe<object>(h),
                // Publish<string>("x") still reaches h, because an Action<object> is an
                // Action<string>. The stored EventType is not consulted here.
                if (del is Action<T> action)
                {
                    filtered.Add(action);
                }
            }
            return filtered;
        }

        private void Unsubscribe(AiEventSubscription subscription)
        {
            lock (_syncRoot)
            {
                _subscribers.Remove(subscription);
            }
        }

        private AiEventSubscription[] GetReferences()
        {
            lock (_syncRoot)
            {
                return _subscribers.ToArray();
            }
        }
    }
}
