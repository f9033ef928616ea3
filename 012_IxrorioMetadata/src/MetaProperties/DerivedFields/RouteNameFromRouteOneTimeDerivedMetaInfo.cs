/*
 * Associates the Facility_OTDs.FacilityRouteName key with a one-time derived field whose
 * invalidation dependency list is empty.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.Facility_OTDs.FacilityRouteName" /> OTD.
    /// </summary>
    public class RouteNameFromRouteOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.Facility_OTDs.FacilityRouteName;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Zero dependencies are returned via Enumerable.Empty, whose cached empty sequence is
            // reused rather than allocated each call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
