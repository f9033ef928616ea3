/*
 * Maps the Facility_OTDs.LastInspectionDateFromSchedule key to a one-time derived field and
 * declares that no other property invalidates it.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Describes a <see cref="Wkmk.Facility_OTDs.LastInspectionDateFromSchedule" /> one time date field.
    /// </summary>
    public class LastInspectionDateFromScheduleOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.Facility_OTDs.LastInspectionDateFromSchedule;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Enumerable.Empty hands back one shared empty instance, so the dependency list is
            // empty and repeated calls allocate nothing.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
