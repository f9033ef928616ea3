/*
 * Asks which pipelines a user profile may access for one route.
 */
using System;

namespace Ixrorio.Contracts.Query.DefineRoutes.Queries
{
    public class GetUserPipelineAccessQuery
    {
        public Guid RouteId { get; set; }
        public Guid UserProfileId { get; set; }
    }
}
