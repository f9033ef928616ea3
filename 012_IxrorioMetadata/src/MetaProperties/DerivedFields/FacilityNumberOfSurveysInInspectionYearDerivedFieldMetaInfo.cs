/*
 * Declares Wkmk.FacilityInspection.NumberOfSurveysInInspectionYear as a derived meta property. Its
 * only invalidation dependency is the inspection date/time, scoped by the Facility parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FacilityNumberOfSurveysInInspectionYearDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInspection.NumberOfSurveysInInspectionYear;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime, Wkmk.Facility.AsMetaParentKey()),
        };
    }
}
