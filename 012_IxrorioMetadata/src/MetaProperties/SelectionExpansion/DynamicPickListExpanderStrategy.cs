/*
 * Maps a property key to the keys paired with it by the dynamic picklist parent-key provider. The
 * pairs are read once at construction, and each lookup is a scan over that snapshot.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties.Expressions.Strategies.PickList;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion
{
    /// <summary>
    /// This leans heavily on fact that dynamic picklist's keys are always single part like [Component] or [Reason].
    /// </summary>
    public class DynamicPickListExpanderStrategy : IPropertyKeySelectionExpanderStrategy
    {
        private readonly KeyValuePair<MetaPropertyKey, MetaPropertyKey>[] _dynamicPickListParentKeys;

        public DynamicPickListExpanderStrategy(IDynamicPickListParentKeyProvider parentKeyProvider)
        {
            // ToArray copies the provider's pairs once, so pairs the provider yields after
            // construction are not seen by this instance.
            _dynamicPickListParentKeys = parentKeyProvider.GetParentKeys().ToArray();
        }

        public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited)
        {
            // Every pair whose Value equals the key contributes its Key, so several matches give
            // several keys and no match gives an empty array.
            return _dynamicPickListParentKeys.Where(kvp => kvp.Value == key).Select(kvp => kvp.Key).ToArray();
        }
    }
}
