/*
 * Declares formatting an item's key and display text in read and edit styles.
 */
namespace Ixrorio.Core.PickLists
{
    public interface IPickListDisplayFormatter
    {
        string DisplayWhenSelected(PickListItemDisplayStyle readStyle, string key, string display);
        string DisplayWhenSelecting(PickListItemDisplayStyle editStyle, string key, string display);
    }
}
