/*
 * Declares Wkmk.TestPointInspection.FeetAboveCriteriaIRF as a derived meta property. It mirrors
 * FeetAboveCriteria but uses the IRF structure reading and IRF target instead.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FeetAboveCriteriaIRFDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.TestPointInspection.FeetAboveCriteriaIRF;

        /// <summary>
        /// Four entries are scoped by the TestPointInspection parent key. The relative milepost is
        /// scoped by the Facility key. FeetBelowCriteriaIRF and MilesAboveCriteriaIRF depend on
        /// this key.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.TestPointInspection.TestPointInspectionStructureIRF, Wkmk.TestPointInspection.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.TestPointInspection.TargetStructureIRF, Wkmk.TestPointInspection.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.FacilityInspection.FacilitySurveyFolderId, Wkmk.TestPointInspection.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.FacilityInspection.FacilityInspectionDateTime, Wkmk.TestPointInspection.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelineRelativeMilepost, Wkmk.Facility.AsMetaParentKey()),
        };
    }
}
