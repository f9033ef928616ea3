/*
 * Binds the SchedulingFacilityTypeFacilityLevelOverride_OTDs.SchedulingTypeName key to a one-time
 * derived field that names no invalidation dependencies.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Describes a <see cref="StfloSchedulingTypeNameOneTimeDerivedMetaInfo" /> one time derived field.
    /// </summary>
    public class StfloSchedulingTypeNameOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.SchedulingFacilityTypeFacilityLevelOverride_OTDs.SchedulingTypeName;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Zero dependencies are returned via Enumerable.Empty, which reuses one cached empty
            // sequence rather than allocating per call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
