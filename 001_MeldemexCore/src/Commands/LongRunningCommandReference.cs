/*
 * Keeps objects for long-running commands in a thread-safe map under freshly generated
 * identifiers. Register hands out the identifier, Retrieve returns the stored object and Remove
 * deletes it. Retrieve and Remove throw AiException when the identifier is absent, so each
 * identifier can be removed only once.
 */
using System;
using System.Collections.Concurrent;
using Meldemex.Core.Container.Scanning;

namespace Meldemex.Core.Commands
{
    [ExcludeFromScan]
    public class LongRunningCommandReference : ILongRunningCommandReference
    {
        private readonly ConcurrentDictionary<LongRunningCommandStatusIdentifier, object> _instances = new ConcurrentDictionary<LongRunningCommandStatusIdentifier, object>();

        public LongRunningCommandStatusIdentifier Register(object reference)
        {
            // Each registration gets a new Guid, so the identifier handed back differs from every
            // one already stored.
            var identifier = new LongRunningCommandStatusIdentifier(Guid.NewGuid());
            if (!_instances.TryAdd(identifier, reference))
            {
                throw new AiException("Could not add new reference");
            }
            return identifier;
        }

        public object Retrieve(LongRunningCommandStatusIdentifier identifier)
        {
            object value;
            // Lookup depends on the identifier type's own equality, since the map compares keys
            // with it.
            if (!_instances.TryGetValue(identifier, out value))
            {
                throw new AiException("Could not retrieve id '{0}'.", identifier.Id);
            }
            return value;
        }

        public void Remove(LongRunningCommandStatusIdentifier identifier)
        {
            object removed;
            if (!_instances.TryRemove(identifier, out removed))
            {
                throw new AiException("Could not retrieve id '{0}'.", identifier.Id);
            }
        }
    }

    public static class LongRunningCommandReferenceExtensions
    {
        public static T Retrieve<T>(this ILongRunningCommandReference longRunningCommandReference, LongRunningCommandStatusIdentifier identifier)
        {
            // The cast throws InvalidCastException when the stored object is not a T.
            return (T) longRunningCommandReference.Retrieve(identifier);
        }
    }
}
