/*
 * Query wrapping one tree specification; the parameterless constructor leaves it null for setting
 * through the public property.
 */
using Ixrorio.Contracts;


namespace Ixrorio.Contracts.Query.PropertySources.Queries
{
    public class GetDescendantTreeQuery 
    {
        public GetDescendantTreeQuery(PropertyTreeSpecification spec)
        {
            this.Specification = spec;
        }

        public GetDescendantTreeQuery()
        {
        }

        public PropertyTreeSpecification Specification { get; set; }
    }
}
