/*
 * Declares Wkmk.TestPointInspection.MetersAboveCriteria as a derived meta property. Its only
 * dependency is Facility_PipelineMilepost, scoped by the Facility parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class MetersAboveCriteriaDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.TestPointInspection.MetersAboveCriteria;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new IDerivedFieldDependency[]
        {
            new DerivedFieldDependency(Wkmk.Facility_Pipeline.Facility_PipelineMilepost, Wkmk.Facility.AsMetaParentKey()),
        };
    }
}
