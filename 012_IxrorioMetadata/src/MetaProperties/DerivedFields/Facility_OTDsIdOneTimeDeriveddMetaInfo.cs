using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInformation_OTDs.Id" /> used when denormalizing one-time-derived-fields for sorting
    /// and filtering
    /// </summary>
    public class Facility_OTDsIdOneTimeDeriveddMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInformation_OTDs.Id;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // No dependencies. The id only links denormalized one time derived rows for sorting
            // and filtering, so it never needs recalculation.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
