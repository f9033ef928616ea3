/*
 * Links the FacilityInformation_OTDs.DelinquencyDelinquentYear key to a one-time derived field
 * whose invalidation dependency list is empty.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInformation_OTDs.DelinquencyDelinquentYear" /> one time derived field.
    /// </summary>
    public class DelinquencyDelinquentYearOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInformation_OTDs.DelinquencyDelinquentYear;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns Enumerable.Empty's shared empty sequence, so no property change is named as
            // a trigger and no allocation happens per call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
