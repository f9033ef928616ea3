/*
 * Holds the data-entry region list items produced for a request.
 */
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class DataEntryListItemsResult
    {
        public DataEntryListItemsResult(DataEntryRegionListItem[] dataEntryMenuItemCommands)
        {
            // When IsNull reports the argument as null, an empty array is stored instead, so
            // readers can enumerate the property without a null check.
            DataEntryListItems = dataEntryMenuItemCommands.IsNull()
                ? new DataEntryRegionListItem[0]
                : dataEntryMenuItemCommands;
        }

        public DataEntryRegionListItem[] DataEntryListItems { get; private set; }
    }
}
