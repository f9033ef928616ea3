/*
 * Declares Wkmk.Facility.Feet as a derived meta property. It is invalidated by the facility's
 * currently-active flag and by three Facility_Pipeline values: milepost, pipeline id and relative
 * milepost.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FeetDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility.Feet;

        /// <summary>
        /// Every entry uses the Facility parent key. FacilityCurrentlyActive is itself derived, and
        /// Kilometers and Meters in turn list Feet as their dependency.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.Facility.FacilityCurrentlyActive,Wkmk.Facility.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelineMilepost,Wkmk.Facility.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.Facility_Pipeline.PipelineId,Wkmk.Facility.AsMetaParentKey()),
            new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelineRelativeMilepost,Wkmk.Facility.AsMetaParentKey()),
        };
    }
}
