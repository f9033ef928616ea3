/*
 * Describes renaming a route definition and replacing the set of facility ids it contains.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.DefineRoutes.Commands
{
    public class UpdateRouteDefinitionCommand
    {
        public Guid RouteDefinitionId { get; private set; }

        public string RouteName { get; set; }

        /// <summary>
        /// The private setter fixes which sequence is held, but the sequence itself is the caller's
        /// reference and is not copied.
        /// </summary>
        public IEnumerable<Guid> FacilityIds { get; private set;}

        public UpdateRouteDefinitionCommand(Guid routeDefinitionId, string routeName, IEnumerable<Guid> facilityIds)
        {
            RouteDefinitionId = routeDefinitionId;
            RouteName = routeName;
            FacilityIds = facilityIds;
        }
    }
}
