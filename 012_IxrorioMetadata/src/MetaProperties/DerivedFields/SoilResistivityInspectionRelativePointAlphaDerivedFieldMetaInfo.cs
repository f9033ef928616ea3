using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Represents the relative point alpha assigned on a Soil Resistivity inspection.
    /// </summary>
    public class SoilResistivityInspectionRelativePointAlphaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc/>
        public MetaPropertyKey MetaPropertyKey => Wkmk.SoilResistivityInspection.RelativePointAlpha;

        /// <inheritdoc/>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Only a change to the alpha inspection point invalidates the alpha relative point. A
            // change to the plain inspection point does not; that one is tracked by the separate
            // relative point meta info.
            return new[] {
                new DerivedFieldDependency(Wkmk.SoilResistivityInspection.SoilResistivityInspectionPointAlpha, Wkmk.SoilResistivityInspection.AsMetaParentKey()),
            };
        }
    }
}
