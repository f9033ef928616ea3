/*
 * Declares Wkmk.Facility.FacilityImages as a derived meta property whose dependency list is empty.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FacilityImagesDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility.FacilityImages;

        /// <summary>
        /// The explicit element type is needed because an empty new[] { } has no element to infer a
        /// type from.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new IDerivedFieldDependency[]
        {
        };
    }
}
