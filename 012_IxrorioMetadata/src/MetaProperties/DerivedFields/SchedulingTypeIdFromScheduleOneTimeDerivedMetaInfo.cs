/*
 * Ties the Facility_OTDs.SchedulingTypeIdFromSchedule key to a derived field that reports no
 * invalidation dependencies.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.Facility_OTDs.SchedulingTypeIdFromSchedule" /> OTD.
    /// </summary>
    public class SchedulingTypeIdFromScheduleOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.Facility_OTDs.SchedulingTypeIdFromSchedule;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // A new zero-length array is built on every call, so the result is empty but a fresh
            // object each time, unlike Enumerable.Empty.
            return new IDerivedFieldDependency[] { };
        }
    }
}
