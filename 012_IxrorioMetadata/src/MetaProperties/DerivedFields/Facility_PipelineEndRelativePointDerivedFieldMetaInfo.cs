/*
 * Declares Wkmk.Facility_Pipeline.Facility_PipelineEndRelativePoint as a derived meta property
 * that depends only on Facility_PipelineEndPoint, scoped by the Facility_Pipeline parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class Facility_PipelineEndRelativePointDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility_Pipeline.Facility_PipelineEndRelativePoint;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelineEndPoint, Wkmk.Facility_Pipeline.AsMetaParentKey()),
        };
    }
}
