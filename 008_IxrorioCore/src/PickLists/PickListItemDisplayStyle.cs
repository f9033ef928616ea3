/*
 * Lists how a pick-list item is shown; the values are sequential codes 0 to 7, not flags.
 */
namespace Ixrorio.Core.PickLists
{
    public enum PickListItemDisplayStyle
    {
        ShowValue = 0,
        ShowDescription = 1,
        ShowValueAndDescription = 2,
        ShowDescriptionAndValue = 3,
        Icon = 4,
        DelimitedList = 5,
        PickList = 6,
        ScrollList = 7
    }
}
