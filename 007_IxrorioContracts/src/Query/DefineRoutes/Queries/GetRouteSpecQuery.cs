using System;
using Ixrorio.Contracts.Metadata.MetaModules;

namespace Ixrorio.Contracts.Query.DefineRoutes.Queries
{
    /// <summary>
    /// Asks for the route view of one module for one user.
    /// </summary>
    public class GetRouteSpecQuery
    {
        public ModuleCode ModuleCode { get; set; }
        public Guid UserId { get; set; }
    }
}
