/*
 * Maps items from a master list to a target list and back again.
 */
namespace Meldemex.Ui.Core.Controls.MultiSelectorList
{
    public interface IListItemConverter
    {
        object Convert(object masterListItem);
        object ConvertBack(object targetListItem);
    }
}
