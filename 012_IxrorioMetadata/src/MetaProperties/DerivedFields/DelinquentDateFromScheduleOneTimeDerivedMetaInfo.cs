/*
 * Binds the Facility_OTDs.DelinquentDateFromSchedule key to a derived field and reports that no
 * other property invalidates it.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.Facility_OTDs.DelinquentDateFromSchedule" /> OTD.
    /// </summary>
    public class DelinquentDateFromScheduleOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.Facility_OTDs.DelinquentDateFromSchedule;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Zero dependencies come back through Enumerable.Empty, which reuses a cached empty
            // instance rather than building one each call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
