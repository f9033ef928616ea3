/*
 * Declares Wkmk.TestPointInspection.EffectiveStructureIRF as a derived meta property. Its
 * invalidation dependencies are the inspection date/time and the test-point structure IRF reading,
 * both scoped by the Facility parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class EffectiveStructureIRFDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.TestPointInspection.EffectiveStructureIRF;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime, Wkmk.Facility.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionStructureIRF, Wkmk.Facility.AsMetaParentKey())
        };
    }
}
