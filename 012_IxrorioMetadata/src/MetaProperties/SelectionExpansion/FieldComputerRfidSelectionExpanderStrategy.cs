/*
 * Adds the facility RFID key to the expansion of every key, but only when the template context is
 * the field computer context.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion
{
    public class FieldComputerRfidSelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy
    {
        public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited)
        {
            if (!renderedDataContext.PropertyTemplateContext.IsFieldComputerContext())
                return Enumerable.Empty<MetaPropertyKey>();

            // The incoming key is not examined, so any key expands to the RFID key here.
            return new[] { Wkmk.Facility.RFID };
        }
    }
}
