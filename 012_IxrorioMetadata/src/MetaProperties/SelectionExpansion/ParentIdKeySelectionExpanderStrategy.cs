/*
 * Adds the owner-id key derived from the incoming key, for every key and every context.
 */
using System.Collections.Generic;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion
{
    public class ParentIdKeySelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy
    {
        public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited)
        {
            // ToOwnerIdPropertyKey is applied to each processed key with no condition.
            return new[] { key.ToOwnerIdPropertyKey() };
        }
    }
}
