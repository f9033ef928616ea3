/*
 * Binds the Facility_OTDs.FacilityRouteOrder key to a one-time derived field that names no
 * invalidation dependencies.
 */
using Ixrorio.Core.Primitives;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.MetaProperties.DerivedFields
{
    /// <summary>
    /// Descibes a <see cref="Wkmk.Facility_OTDs.FacilityRouteOrder" /> OTD.
    /// </summary>
    public class RouteOrderFromRouteOneTimeDerivedMetaInfo : IDerivedFieldMetaInfo
    {
        /// <inheritdoc />
        public MetaPropertyKey MetaPropertyKey => Wkmk.Facility_OTDs.FacilityRouteOrder;

        /// <inheritdoc />
        public IEnumerable<IDerivedFieldDependency> GetInvalidationDependencies()
        {
            // Returns Enumerable.Empty's shared empty sequence, so no property change is listed
            // and no allocation happens per call.
            return Enumerable.Empty<IDerivedFieldDependency>();
        }
    }
}
