/*
 * Result message whose Content is an array of meta property keys.
 */
using Ixrorio.Core.Primitives;


namespace Ixrorio.Contracts.Query.PropertySources.Results
{
    public class GetResolvedRequiredFieldsQueryResult
    {
        public MetaPropertyKey[] Content { get; set; }
    }
}
