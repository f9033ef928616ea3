/*
 * Maps the FacilityInformation_OTDs.DelinquencyDelinquentDate key to a one-time derived field with
 * an empty invalidation dependency list.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInformation_OTDs.DelinquencyDelinquentDate" /> one time derived field.
    /// </summary>
    public class DelinquencyDelinquentDateOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInformation_OTDs.DelinquencyDelinquentDate;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // No dependencies are reported, and Enumerable.Empty reuses one cached empty instance,
            // so repeated calls allocate nothing.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
