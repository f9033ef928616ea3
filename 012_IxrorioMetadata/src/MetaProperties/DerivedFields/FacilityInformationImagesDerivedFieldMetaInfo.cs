/*
 * Declares Wkmk.FacilityInformation.FacilityInformationImages as a derived meta property that
 * lists no invalidation dependencies.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    public class FacilityInformationImagesDerivedFieldMetaInfo : IDerivedFieldMetaInfo
    {
        public Core.Primitives.MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInformation.FacilityInformationImages;

        /// <summary>
        /// Returns an empty array, so enumerating the result yields no dependencies.
        /// </summary>
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies() => new IDerivedFieldDependency[]
        {
        };
    }
}
