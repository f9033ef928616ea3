using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInspection_OTDs.Id" /> used when denormalizing one-time-derived-fields for sorting
    /// and filtering
    /// </summary>
    public class FacilityInspection_OTDsIdOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInspection_OTDs.Id;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Empty dependencies. This id serves only as the join key for denormalized inspection
            // rows and never goes stale.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
