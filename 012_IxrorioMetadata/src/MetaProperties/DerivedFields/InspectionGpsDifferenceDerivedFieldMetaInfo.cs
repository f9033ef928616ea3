/*
 * Declares Wkmk.FacilityInspection.InspectionGPSDifference as a derived meta property. Its
 * dependencies are the facility's latitude and longitude and the inspection's recorded latitude
 * and longitude.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class InspectionGpsDifferenceDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInspection.InspectionGPSDifference;

        /// <summary>
        /// Each coordinate pair is scoped by its own table: the facility pair by the Facility
        /// parent key and the inspection pair by the FacilityInspection key. Changing the scope of
        /// one pair would not affect the other.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.Facility.FacilityLatitude, Wkmk.Facility.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.Facility.FacilityLongitude, Wkmk.Facility.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.FacilityInspection.InspectionLatitude, Wkmk.FacilityInspection.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.FacilityInspection.InspectionLongitude, Wkmk.FacilityInspection.AsMetaParentKey()),
        };
    }
}
