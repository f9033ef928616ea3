/*
 * Ties the FacilityInformation_OTDs.DelinquencyAssumedSecondRead key to a one-time derived field
 * that names no invalidation dependencies.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInformation_OTDs.DelinquencyAssumedSecondRead" /> one time derived field.
    /// </summary>
    public class DelinquencyAssumedSecondReadOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInformation_OTDs.DelinquencyAssumedSecondRead;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns the cached empty sequence from Enumerable.Empty, so no property change is
            // listed as a reason to recompute this value.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
