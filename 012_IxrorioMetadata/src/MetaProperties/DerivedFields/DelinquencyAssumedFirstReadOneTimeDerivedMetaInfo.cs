/*
 * Binds the one-time derived field to the FacilityInformation_OTDs.DelinquencyAssumedFirstRead key
 * and declares that no other property invalidates it.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInformation_OTDs.DelinquencyAssumedFirstRead" /> one time derived field.
    /// </summary>
    public class DelinquencyAssumedFirstReadOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInformation_OTDs.DelinquencyAssumedFirstRead;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Enumerable.Empty returns a shared cached empty sequence, so each call yields zero
            // dependencies without allocating.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
