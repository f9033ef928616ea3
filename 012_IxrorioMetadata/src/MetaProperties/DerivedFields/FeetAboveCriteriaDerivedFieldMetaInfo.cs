/*
 * Declares Wkmk.TestPointInspection.FeetAboveCriteria as a derived meta property with five
 * invalidation dependencies. These are the structure reading, its target, the inspection's survey
 * folder and date/time, and the relative milepost.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FeetAboveCriteriaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.TestPointInspection.FeetAboveCriteria;

        /// <summary>
        /// The scopes are mixed: four entries use the TestPointInspection parent key, but
        /// Facility_PipelineRelativeMilepost uses the Facility key. FeetBelowCriteria and
        /// MilesAboveCriteria list this derived key as their own dependency.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new IDerivedFieldDependency[]
        {
            new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionStructurePs, Wkmk.TestPointInspection.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.TestPointInspection.TargetStructurePS, Wkmk.TestPointInspection.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.FacilityInspection.FacilitySurveyFolderId, Wkmk.TestPointInspection.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime, Wkmk.TestPointInspection.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelineRelativeMilepost, Wkmk.Facility.AsMetaParentKey()),
        };
    }
}
