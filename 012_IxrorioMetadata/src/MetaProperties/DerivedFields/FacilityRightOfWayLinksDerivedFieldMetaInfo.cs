/*
 * Declares Wkmk.Facility.SystemLink as a derived meta property that lists no invalidation
 * dependencies.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FacilityRightOfWayLinksDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.Facility.SystemLink;

        /// <summary>
        /// The explicit element type is required because an empty initializer gives the compiler
        /// nothing to infer from.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new IDerivedFieldDependency[]
        {
        };
    }
}
