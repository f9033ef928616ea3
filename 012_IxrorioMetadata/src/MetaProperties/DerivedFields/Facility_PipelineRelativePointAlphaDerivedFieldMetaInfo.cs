/*
 * Declares Wkmk.Facility_Pipeline.Facility_PipelineRelativePointAlpha as a derived meta property
 * that depends only on Facility_PipelinePointAlpha, scoped by the Facility_Pipeline parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class Facility_PipelineRelativePointAlphaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility_Pipeline.Facility_PipelineRelativePointAlpha;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelinePointAlpha, Wkmk.Facility_Pipeline.AsMetaParentKey()),
        };
    }
}
