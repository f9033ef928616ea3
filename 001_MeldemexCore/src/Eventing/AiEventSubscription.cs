/*
 * Pairs a message type with the callback registered for it; Subscribe hands one of these back to
 * the caller.
 */
namespace Meldemex.Core.Eventing
{
    using System;

    public class AiEventSubscription<T>
    {
        public AiEventSubscription(Type eventType, Action<T> callback)
        {
            EventType = eventType;
            Callback = callback;
        }

        public Type EventType { get; }
        public Action<T> Callback { get; }

        /// <summary>
        /// A static callback has a null Target, which contributes 0 to the hash.
        /// </summary>
        public override int GetHashCode()
        {
            return EventType.GetHashCode() ^ (Callback.Target?.GetHashCode() ?? 0);
        }
    }
}
