using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Represents the relative point assigned on a facility inspection based on the point assigned on the pearson inspection.
    /// </summary>
    public class PearsonInspectionRelativePointDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc/>
        public MetaPropertyKey MetaPropertyKey => Wkmk.PearsonInspection.RelativePoint;

        /// <inheritdoc/>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Editing the pearson inspection point on a pearson inspection invalidates this
            // relative point. The dependency is scoped to the pearson inspection parent, so only
            // the stored relative point under that parent is marked for recalculation.
            return new[] {
                new DerivedFieldDependency(Wkmk.PearsonInspection.PearsonInspectionPoint, Wkmk.PearsonInspection.AsMetaParentKey()),
            };
        }
    }
}
