/*
 * Ties the FacilityInformation_OTDs.DelinquencySecondRead key to a one-time derived field with an
 * empty invalidation dependency list.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInformation_OTDs.DelinquencySecondRead" /> one time derived field.
    /// </summary>
    public class DelinquencySecondReadOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInformation_OTDs.DelinquencySecondRead;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns Enumerable.Empty's shared instance, so zero dependencies are reported and
            // repeated calls do not allocate.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
