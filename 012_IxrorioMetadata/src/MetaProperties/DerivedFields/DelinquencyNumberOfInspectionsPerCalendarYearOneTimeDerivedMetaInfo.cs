/*
 * Maps the FacilityInformation_OTDs.DelinquencyNumberOfInspectionsPerCalendarYear key to a
 * one-time derived field and declares no property whose change invalidates it.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.FacilityInformation_OTDs.DelinquencyNumberOfInspectionsPerCalendarYear" /> one time derived field.
    /// </summary>
    public class DelinquencyNumberOfInspectionsPerCalendarYearOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.FacilityInformation_OTDs.DelinquencyNumberOfInspectionsPerCalendarYear;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // The cached empty sequence from Enumerable.Empty means callers enumerate nothing here
            // and no new collection is built on each call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
