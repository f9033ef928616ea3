/*
 * Maps the Facility_OTDs.SchedulingTypeNameFromSchedule key to a derived field with an empty
 * invalidation dependency list.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.Facility_OTDs.SchedulingTypeNameFromSchedule" /> OTD.
    /// </summary>
    public class SchedulingTypeNameFromScheduleOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.Facility_OTDs.SchedulingTypeNameFromSchedule;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Allocates a fresh zero-length array per call; callers get no dependencies, and each
            // returned array is a distinct object.
            return new IDerivedFieldDependency[] { };
        }
    }
}
