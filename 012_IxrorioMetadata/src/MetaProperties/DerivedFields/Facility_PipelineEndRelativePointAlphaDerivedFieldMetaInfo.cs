/*
 * Declares Wkmk.Facility_Pipeline.Facility_PipelineEndRelativePointAlpha as a derived meta
 * property that depends only on Facility_PipelineEndPointAlpha, scoped by the Facility_Pipeline
 * parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class Facility_PipelineEndRelativePointAlphaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility_Pipeline.Facility_PipelineEndRelativePointAlpha;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelineEndPointAlpha, Wkmk.Facility_Pipeline.AsMetaParentKey()),
        };
    }
}
