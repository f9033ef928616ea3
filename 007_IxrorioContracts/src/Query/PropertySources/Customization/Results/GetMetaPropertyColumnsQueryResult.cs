/*
 * Result wrapping an array of property columns.
 */
using Ixrorio.Contracts.Query.PropertySources.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Results
{
    public class GetMetaPropertyColumnsQueryResult
    {
        public GetMetaPropertyColumnsQueryResult(MetaPropertyColumn[] metaPropertyColumns)
        {
            // A null argument becomes an empty array, so readers can iterate the constructed
            // result without a null check.
            MetaPropertyColumns = metaPropertyColumns ?? new MetaPropertyColumn[] { };
        }

        public MetaPropertyColumn[] MetaPropertyColumns { get; set; }
    }
}
