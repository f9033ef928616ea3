/*
 * Associates the FacilityInformation_OTDs.DelinquencyDelinquentNotes key with a one-time derived
 * field that declares no invalidation dependencies.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInformation_OTDs.DelinquencyDelinquentNotes" /> one time derived field.
    /// </summary>
    public class DelinquencyDelinquentNotesOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInformation_OTDs.DelinquencyDelinquentNotes;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Zero dependencies are returned through Enumerable.Empty, whose cached empty instance
            // is shared across calls instead of allocated each time.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
