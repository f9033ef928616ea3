/*
 * Query message holding search text and the array of meta parent keys to search within.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Queries
{
    public class GetPropertyColumnsWithMatchingCaptionsQuery
    {
        public string SearchText { get; set; }
        public MetaParentKey[] MetaParentKeys { get; set; }
    }
}
