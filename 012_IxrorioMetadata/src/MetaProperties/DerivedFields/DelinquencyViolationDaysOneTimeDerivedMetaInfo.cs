/*
 * Associates the FacilityInformation_OTDs.DelinquencyViolationDays key with a one-time derived
 * field that names no invalidation dependencies.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInformation_OTDs.DelinquencyViolationDays" /> one time derived field.
    /// </summary>
    public class DelinquencyViolationDaysOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInformation_OTDs.DelinquencyViolationDays;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Enumerable.Empty supplies one cached empty sequence, so the dependency list is empty
            // and costs no allocation per call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
