/*
 * When the structure IRF key was explicitly requested, adds its target criterion and the flag that
 * activates it, in every template context.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaProperties.SelectionExpansion
{
    public class IrfProtectionCriteriaSelectionExpanderStrategy : IPropertyKeySelectionExpanderStrategy
    {
        public IEnumerable<MetaPropertyKey> GetExpandedKeys(IRenderedDataContext renderedDataContext, MetaPropertyKey key, bool isRequestedKey, ISet<MetaPropertyKey> limited)
        {
            if (key != Wkmk.TestPointInspection.TestPointInspectionStructureIRF)
                return Enumerable.Empty<MetaPropertyKey>();

            // isRequestedKey is false for keys that reached the expansion only through other
            // rules, so those keys pull in neither companion key.
            if (!isRequestedKey)
                return Enumerable.Empty<MetaPropertyKey>();

            return new[] { Wkmk.TestPointInspection.TargetStructureIRF, Wkmk.TestPointInformation.ActivateStructureIRF };
        }
    }
}
