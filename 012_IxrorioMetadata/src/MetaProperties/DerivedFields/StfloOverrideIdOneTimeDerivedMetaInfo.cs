/*
 * Ties the
 * SchedulingFacilityTypeFacilityLevelOverride_OTDs.SchedulingFacilityTypeFacilityLevelOverrideId
 * key to a one-time derived field with no invalidation dependencies.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Describes a <see cref="StfloOverrideIdOneTimeDerivedMetaInfo" /> one time derived field.
    /// </summary>
    public class StfloOverrideIdOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.SchedulingFacilityTypeFacilityLevelOverride_OTDs.SchedulingFacilityTypeFacilityLevelOverrideId;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Enumerable.Empty returns a cached empty instance, so zero dependencies are reported
            // and no collection is built per call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
