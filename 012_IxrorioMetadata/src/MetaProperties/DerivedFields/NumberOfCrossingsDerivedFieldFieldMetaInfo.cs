/*
 * Declares the derived-field metadata for Wkmk.Facility.NumberOfCrossings, with three
 * Facility_Pipeline properties as dependencies.
 */
namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class NumberOfCrossingsDerivedFieldFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Ixrorio.Core.Primitives.MetaPropertyKey MetaPropertyKey
        {
            get
            {
                return Wkmk.Facility.NumberOfCrossings;
            }
        }

        public System.Collections.Generic.IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // All three sources belong to Facility_Pipeline, yet each is paired with
            // Wkmk.Facility's parent key rather than one from Facility_Pipeline, so any entry
            // added here must choose its parent key on purpose instead of following the property's
            // group.
            return new DerivedFieldDependency[] {
                    new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelineMilepost, Wkmk.Facility.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelineEndMilepost, Wkmk.Facility.AsMetaParentKey()),
                    new DerivedFieldDependency(Wkmk.Facility_Pipeline.PipelineId, Wkmk.Facility.AsMetaParentKey())};
        }
    }
}
