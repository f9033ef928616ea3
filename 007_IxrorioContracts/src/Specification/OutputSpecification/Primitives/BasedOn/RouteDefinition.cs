/*
 * Route entry pairing an IdPair id with a display name.
 */
using Meldemex.Core.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.BasedOn
{
    public class RouteDefinition
    {
        public IdPair Id { get; set; }

        public string Name { get; set; }
    }
}
