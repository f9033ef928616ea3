/*
 * Binds the SchedulingFacilityTypeFacilityLevelOverride_OTDs.FacilityInformationId key to a
 * one-time derived field and declares that no other property invalidates it.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Describes a <see cref="StfloFacilityInformationIdOneTimeDerivedMetaInfo" /> one time derived field.
    /// </summary>
    public class StfloFacilityInformationIdOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.SchedulingFacilityTypeFacilityLevelOverride_OTDs.FacilityInformationId;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Enumerable.Empty returns a cached empty sequence, so zero dependencies are reported
            // and no collection is allocated on each call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
