/*
 * Declares Wkmk.Facility.Meters as a derived meta property whose only dependency is the derived
 * Feet key, scoped by the Facility parent key.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class MetersDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility.Meters;

        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new[]
        {
            new DerivedFieldDependency(Wkmk.Facility.Feet,Wkmk.Facility.AsMetaParentKey()),
        };
    }
}
