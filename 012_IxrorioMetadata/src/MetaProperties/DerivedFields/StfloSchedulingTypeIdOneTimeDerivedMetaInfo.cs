/*
 * Maps the SchedulingFacilityTypeFacilityLevelOverride_OTDs.SchedulingTypeId key to a one-time
 * derived field whose invalidation dependency list is empty.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Describes a <see cref="StfloSchedulingTypeIdOneTimeDerivedMetaInfo" /> one time derived field.
    /// </summary>
    public class StfloSchedulingTypeIdOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.SchedulingFacilityTypeFacilityLevelOverride_OTDs.SchedulingTypeId;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns Enumerable.Empty's shared empty sequence, so callers get zero dependencies
            // without any allocation on each call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
