/*
 * Declares the SoilResistivityInspection.RelativePoint derived field and lists the one property it
 * depends on for invalidation, the inspection point on the same inspection class.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Represents the relative point assigned on a Soil Resistivity inspection.
    /// </summary>
    public class SoilResistivityInspectionRelativePointDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc/>
        public MetaPropertyKey MetaPropertyKey => Wkmk.SoilResistivityInspection.RelativePoint;

        /// <inheritdoc/>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // A single dependency: SoilResistivityInspectionPoint scoped through the
            // SoilResistivityInspection parent key, so that point is the one entry reported as
            // invalidating the relative point.
            return new[] {
                new DerivedFieldDependency(Wkmk.SoilResistivityInspection.SoilResistivityInspectionPoint, Wkmk.SoilResistivityInspection.AsMetaParentKey())
            };
        }
    }
}
