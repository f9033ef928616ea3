/*
 * Asks for a property tree; the parameterless constructor leaves Specification null, and the
 * public setter allows it to be assigned later.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Queries
{
    public class GetPropertyTreeQuery
    {
        public GetPropertyTreeQuery()
        {
        }
        
        public PropertyTreeSpecification Specification { get; set; } 
        public GetPropertyTreeQuery(PropertyTreeSpecification spec)
        {
            Specification = spec;
        }
    }
}
