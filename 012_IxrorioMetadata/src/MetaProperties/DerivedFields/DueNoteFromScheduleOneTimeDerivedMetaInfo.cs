/*
 * Ties the Facility_OTDs.DueNoteFromSchedule key to a derived field with an empty dependency list,
 * so InvalidateOnStfloChange is the only invalidation marker here.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.Facility_OTDs.DueNoteFromSchedule" /> OTD.
    /// </summary>
    [InvalidateOnStfloChange]
    public class DueNoteFromScheduleOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.Facility_OTDs.DueNoteFromSchedule;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Enumerable.Empty yields a shared empty sequence, so no dependency is reported and no
            // collection is allocated on each call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
