/*
 * Result wrapping an array of property columns.
 */
using Ixrorio.Contracts.Query.PropertySources.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Results
{
    public class MetaPropertyColumnsResult
    {
        public MetaPropertyColumn[] MetaPropertyColumns { get; set; }

        public MetaPropertyColumnsResult(MetaPropertyColumn[] metaPropertyColumns)
        {
            // Null is swapped for an empty array, the same as in the other column result with this
            // shape.
            MetaPropertyColumns = metaPropertyColumns ?? new MetaPropertyColumn[]{};
        }
    }
}
