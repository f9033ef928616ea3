/*
 * Takes requested property keys and a mini-grid parent key within a rendered data context and
 * returns an expanded key sequence.
 */
namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion
{
    using System.Collections.Generic;
    using Core.Primitives;

    public interface IPropertyKeySelectionExpander
    {
        IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, IEnumerable<MetaPropertyKey> requestedKeys, MetaParentKey miniGridMetaParentKey);
    }
}
