/*
 * Adds the test point's PS offset key when either the structure PS reading or the structure IRF
 * reading is selected, and only in field computer contexts.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion
{
    public class FieldComputerPsOffsetSelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy
    {
        public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited)
        {
            if (!renderedDataContext.PropertyTemplateContext.IsFieldComputerContext())
                return Enumerable.Empty<MetaPropertyKey>();

            // Both conditions must hold: a field computer context and one of the two structure
            // reading keys; any other key returns empty.
            if (key != Wkmk.TestPointInspection.TestPointInspectionStructurePs && key != Wkmk.TestPointInspection.TestPointInspectionStructureIRF)
                return Enumerable.Empty<MetaPropertyKey>();

            return new[] { Wkmk.TestPointInformation.PSOffset };
        }
    }
}
