/*
 * Returns the sort items view model that the provider builds from the current sort index, the sort
 * list, the flyout menu item and the index handler. Nothing is displayed here; the caller decides
 * how to show it.
 */
using Caliburn.Micro;
using Meldemex.Ui.Core.Controls.Buttons;

namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    public class SortItemsController : ISortItemsController
    {
        private IWindowManager WindowManager { get; }
        public ISortItemsViewModelProvider SortItemsViewModelProvider { get; }

        public SortItemsController(IWindowManager windowManager, ISortItemsViewModelProvider sortItemsViewModelProvider)
        {
            WindowManager = windowManager;
            SortItemsViewModelProvider = sortItemsViewModelProvider;
        }

        public SortItemsViewModel SortItems(int currentIndex, string[] sorts, INotifyOfFlyoutMenuItem item, IHandleSortIndex index)
        {
            return SortItemsViewModelProvider.GetSortItemsViewModel(currentIndex, sorts, item, index);
        }
    }
}
