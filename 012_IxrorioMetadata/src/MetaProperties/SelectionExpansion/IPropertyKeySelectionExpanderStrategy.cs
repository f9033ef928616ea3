/*
 * Expands a single property key, told whether that key was requested and given a set of limited
 * keys.
 */
namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion
{
    using System.Collections.Generic;
    using Core.Primitives;

    public interface IPropertyKeySelectionExpanderStrategy
    {
        IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited);
    }
}
