/*
 * Command naming pick-list item keys to merge into one target key for a property, with the
 * definition as it stood before.
 */
using System.Collections.Generic;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.PickLists;

namespace Ixrorio.Contracts.Domain.PropertySources.Commands
{
    public class MergePickListItemsCommand
    {
        public MetaPropertyKey Key { get; private set; }

        /// <summary>
        /// Stored as given; a lazy sequence runs again on each enumeration.
        /// </summary>
        public IEnumerable<string> FromKeys { get; private set; }

        public string ToKey { get; private set; }

        /// <summary>
        /// Kept alongside the keys so the definition before the merge stays available.
        /// </summary>
        public PickListDefinition OriginalDefinition { get; private set; }

        public MergePickListItemsCommand(MetaPropertyKey key, IEnumerable<string> fromKeys, string toKey, PickListDefinition originalDefinition)
        {
            Key = key;
            FromKeys = fromKeys;
            ToKey = toKey;
            OriginalDefinition = originalDefinition;
        }
    }
}
