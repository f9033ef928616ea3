/*
 * Adds the sort companion key when the facility type key is selected, in every template context;
 * any other key expands to nothing.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion
{
    public class FacilityTypeSelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy
    {
        public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited)
        {
            // Equality against the single facility type key is the only condition checked.
            if (key != Wkmk.Facility.FacilityType) return Enumerable.Empty<MetaPropertyKey>();

            return new [] { Wkmk.Facility.FacilityType_Sort };
        }
    }
}
