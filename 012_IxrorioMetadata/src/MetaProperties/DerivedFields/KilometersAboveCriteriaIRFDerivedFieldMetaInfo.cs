/*
 * Declares Wkmk.TestPointInspection.KilometersAboveCriteriaIRF as a derived meta property. Its
 * only dependency is Facility_PipelineMilepost, scoped by the Facility parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class KilometersAboveCriteriaIRFDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.TestPointInspection.KilometersAboveCriteriaIRF;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelineMilepost, Wkmk.Facility.AsMetaParentKey()),
        };
    }
}
