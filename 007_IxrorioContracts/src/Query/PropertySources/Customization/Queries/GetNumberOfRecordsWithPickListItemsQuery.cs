/*
 * Same shape as the single-item pick list query, except that it holds a sequence of items in place
 * of one item.
 */
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Queries
{
    public class GetNumberOfRecordsWithPickListItemsQuery
    {
        public PickListDefinition Definition { get; set; }
        public IEnumerable<PickListItem> Items { get; set; }
        public MetaPropertyKey MetaPropertyKey { get; set; }
    }
}
