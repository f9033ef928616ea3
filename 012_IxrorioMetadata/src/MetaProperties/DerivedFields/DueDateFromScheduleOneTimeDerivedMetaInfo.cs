/*
 * Maps the Facility_OTDs.DueDateFromSchedule key to a derived field whose dependency list is
 * empty, so InvalidateOnStfloChange is the only invalidation marker on this class.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.Facility_OTDs.DueDateFromSchedule" /> OTD.
    /// </summary>
    [InvalidateOnStfloChange]
    public class DueDateFromScheduleOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.Facility_OTDs.DueDateFromSchedule;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns Enumerable.Empty's cached empty sequence, so this method names no property
            // dependencies and allocates nothing per call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
