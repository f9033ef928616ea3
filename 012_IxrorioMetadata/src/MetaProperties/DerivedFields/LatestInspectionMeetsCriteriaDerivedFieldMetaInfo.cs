/*
 * Declares Wkmk.Facility.LatestInspectionMeetsCriteria as a derived meta property. It is
 * invalidated by the derived LastInspectionDateTime and by the test-point
 * StructureReadingsMeetCriteria value.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class LatestInspectionMeetsCriteriaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility.LatestInspectionMeetsCriteria;

        /// <summary>
        /// Both entries use the Facility parent key, even though StructureReadingsMeetCriteria
        /// belongs to TestPointInspection.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.Facility.LastInspectionDateTime,Wkmk.Facility.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.TestPointInspection.StructureReadingsMeetCriteria,Wkmk.Facility.AsMetaParentKey()),
        };
    }
}
