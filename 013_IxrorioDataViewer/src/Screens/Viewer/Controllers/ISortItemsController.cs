/*
 * Contract that builds the sort items view from the current index, the sorts, a flyout menu item
 * and an index handler.
 */
namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    public interface ISortItemsController
    {
        SortItemsViewModel SortItems(int currentIndex, string[] sorts, Meldemex.Ui.Core.Controls.Buttons.INotifyOfFlyoutMenuItem item, IHandleSortIndex index);
    }
}
