/*
 * Declares Wkmk.Facility.FacilityType_Sort as a derived meta property that lists no invalidation
 * dependencies.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FacilityTypeSortDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility.FacilityType_Sort;

        /// <summary>
        /// The element type is written out because an empty new[] { } cannot infer one.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new IDerivedFieldDependency[]
        {
        };
    }
}
