/*
 * Declares Wkmk.Facility.LastInspectionDateTime as a derived meta property. It is invalidated by
 * the inspection's Surveyed value and its date/time, both under the Facility parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FacilityLastInspectionDateTimeDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility.LastInspectionDateTime;

        /// <summary>
        /// Surveyed is itself a derived key, declared in FacilitySurveyedDerivedFieldMetaInfo.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new IDerivedFieldDependency[]
        {
            new DerivedFieldDependency(Wkmk.FacilityInspection.Surveyed,Wkmk.Facility.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime,Wkmk.Facility.AsMetaParentKey()),
        };
    }
}
