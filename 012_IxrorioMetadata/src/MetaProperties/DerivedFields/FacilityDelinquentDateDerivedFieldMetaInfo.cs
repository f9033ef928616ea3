/*
 * Declares Wkmk.Facility.FacilityDelinquentDateTime as a derived meta property with one
 * invalidation dependency: the facility-level override's DelinquentDate, scoped by the Facility
 * parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FacilityDelinquentDateDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility.FacilityDelinquentDateTime;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.SchedulingFacilityTypeFacilityLevelOverride.DelinquentDate,Wkmk.Facility.AsMetaParentKey()),
        };
    }
}
