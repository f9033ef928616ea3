/*
 * Holds the route definitions passed to the constructor; the private setter keeps the array
 * reference fixed, though its elements can still be replaced.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn;

namespace Ixrorio.Contracts.Query.DefineRoutes.Results
{
    public class GetRouteDefinitionListResult
    {
        public GetRouteDefinitionListResult(RouteDefinition[] routes)
        {
            Routes = routes;
        }
        public RouteDefinition[] Routes { get; private set; }
    }
}
