/*
 * Query message naming one pick list item, the definition it comes from, and the meta property key
 * whose records are counted.
 */
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Queries
{
    public class GetNumberOfRecordsWithPickListItemQuery
    {
        public PickListDefinition Definition { get; set; }
        public PickListItem Item { get; set; }
        public MetaPropertyKey MetaPropertyKey { get; set; }
    }
}
