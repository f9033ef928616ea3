/*
 * Binds the FacilityInformation_OTDs.DelinquencyFirstRead key to a one-time derived field that
 * lists no invalidation dependencies.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInformation_OTDs.DelinquencyFirstRead" /> one time derived field.
    /// </summary>
    public class DelinquencyFirstReadOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInformation_OTDs.DelinquencyFirstRead;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Enumerable.Empty hands back a cached empty sequence, so this field reports zero
            // dependencies without creating a new collection.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
