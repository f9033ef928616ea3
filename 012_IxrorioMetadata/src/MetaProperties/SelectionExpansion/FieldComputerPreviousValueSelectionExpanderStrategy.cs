/*
 * In field computer contexts, adds the facility's last inspection date and time to the expansion
 * of every key, whatever that key is.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion
{
    public class FieldComputerPreviousValueSelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy
    {
        public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited)
        {
            if (!renderedDataContext.PropertyTemplateContext.IsFieldComputerContext())
                return Enumerable.Empty<MetaPropertyKey>();

            // The key argument is not examined, so each processed key returns this same value.
            return new[] { Wkmk.Facility.LastInspectionDateTime };
        }
    }
}
