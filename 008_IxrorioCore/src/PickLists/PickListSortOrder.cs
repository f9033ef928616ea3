/*
 * Lists the orders pick-list items can be sorted in, coded 0 to 4.
 */
namespace Ixrorio.Core.PickLists
{
    public enum PickListSortOrder
    {
        Value = 0,
        Description = 1,
        Defined = 2,
        Icon = 3,
        FirstClickGrowingFirst = 4
    }
}
