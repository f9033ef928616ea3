/*
 * Contract that builds the sort items view model from the current index, the sorts, a flyout item
 * and an index handler.
 */
using Meldemex.Ui.Core.Controls.Buttons;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public interface ISortItemsViewModelProvider
    {
        SortItemsViewModel GetSortItemsViewModel(int currentIndex, string[] sorts, INotifyOfFlyoutMenuItem item, IHandleSortIndex index);
    }
}
