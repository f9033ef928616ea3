/*
 * Binds the SchedulingFacilityTypeFacilityLevelOverride_OTDs.Level5Id key to a one-time derived
 * field with an empty invalidation dependency list.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Describes a <see cref="StfloLevel5IdOneTimeDerivedMetaInfo" /> one time derived field.
    /// </summary>
    public class StfloLevel5IdOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.SchedulingFacilityTypeFacilityLevelOverride_OTDs.Level5Id;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns Enumerable.Empty's cached empty sequence, so no property change is listed
            // and no new collection is created.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
