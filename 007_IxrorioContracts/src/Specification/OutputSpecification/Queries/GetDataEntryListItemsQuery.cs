/*
 * Requests data-entry list items for the one module list item it carries.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Queries
{
    public class GetDataEntryListItemsQuery
    {
        public ModuleListItem ListItem { get; set; }
    }
}
