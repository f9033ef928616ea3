/*
 * Associates the SchedulingFacilityTypeFacilityLevelOverride_OTDs.Level2Id key with a one-time
 * derived field that declares no invalidation dependencies.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Describes a <see cref="StfloLevel2IdOneTimeDerivedMetaInfo" /> one time derived field.
    /// </summary>
    public class StfloLevel2IdOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.SchedulingFacilityTypeFacilityLevelOverride_OTDs.Level2Id;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns the cached empty sequence from Enumerable.Empty, so callers see zero
            // dependencies without a fresh collection per call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
