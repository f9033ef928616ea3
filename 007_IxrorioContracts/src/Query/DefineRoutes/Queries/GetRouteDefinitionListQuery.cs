/*
 * Asks for route definitions limited by facility codes and a user profile. The constructor fixes
 * every value, and the all-definitions flag is false when it is omitted.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.DefineRoutes.Queries
{
    public class GetRouteDefinitionListQuery
    {
        public IEnumerable<FacilityCode> FacilityCodes { get; private set; }
        public Guid UserProfileId { get; private set; }
        public bool AllRouteDefinitions { get; private set; }

        public GetRouteDefinitionListQuery(IEnumerable<FacilityCode> facilityCodes, Guid userProfileId, bool allRouteDefinitions = false)
        {
            FacilityCodes = facilityCodes;
            UserProfileId = userProfileId;
            AllRouteDefinitions = allRouteDefinitions;
        }
    }
}
