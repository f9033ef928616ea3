/*
 * Declares Wkmk.Facility_Pipeline.Facility_PipelineRelativePoint as a derived meta property that
 * depends only on Facility_PipelinePoint, scoped by the Facility_Pipeline parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class Facility_PipelineRelativePointDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility_Pipeline.Facility_PipelineRelativePoint;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelinePoint, Wkmk.Facility_Pipeline.AsMetaParentKey())
        };
    }
}
