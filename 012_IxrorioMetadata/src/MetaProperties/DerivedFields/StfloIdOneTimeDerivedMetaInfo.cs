/*
 * Ties the SchedulingFacilityTypeFacilityLevelOverride_OTDs.Id key to a one-time derived field
 * whose invalidation dependency list is empty.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Describes a <see cref="StfloIdOneTimeDerivedMetaInfo" /> one time derived field.
    /// </summary>
    public class StfloIdOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.SchedulingFacilityTypeFacilityLevelOverride_OTDs.Id;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns Enumerable.Empty's shared instance, so callers enumerate no dependencies and
            // repeated calls allocate nothing.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
