/*
 * Lets the user pick one sort from a flyout list and reports the choice back as a one-based index.
 * The provider creates the view model with the flyout item and the sort handler passed in through
 * the factory configuration. It then calls Initialize with the current index and the sort names.
 * OkCommand passes the selection to the handler, and Close shuts the flyout through the item
 * before closing the screen.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Localization;
using Meldemex.Ui.Core.Commands;
using Meldemex.Ui.Core.Controls.Buttons;
using Meldemex.Ui.Core.MVVM;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public class SortItemsViewModel : AutoScreen, IFlyoutViewModel
    {
        private readonly INotifyOfFlyoutMenuItem _notifyOfFlyoutMenuItem;
        private readonly IHandleSortIndex _handleSortIndex;

        public SortItemsViewModel(ILocalizedStrings localizedStrings, INotifyOfFlyoutMenuItem notifyOfFlyoutMenuItem, IHandleSortIndex handleSortIndex)
        {
            _notifyOfFlyoutMenuItem = notifyOfFlyoutMenuItem;
            _handleSortIndex = handleSortIndex;
            LocalizedStrings = localizedStrings;
        }

        public ILocalizedStrings LocalizedStrings { get; }

        public virtual ObservableCollection<SortItem> SortItems { get; set; }

        public virtual SortItem SelectedSortItem { get; set; }

        public void Initialize(int currentIndex, string[] sorts)
        {
            // currentIndex is one-based: with sorts A, B, C and currentIndex 2, only B is marked.
            // An index of 0 or past the end marks nothing and leaves SelectedSortItem null.
            SortItems = new ObservableCollection<SortItem>(sorts.Select((x, i) => new SortItem { SortName = x, IsSelected = i == (currentIndex - 1) }));
            SelectedSortItem = SortItems.FirstOrDefault(x => x.IsSelected);
        }

        public void OkCommand()
        {
            var sortItem = SelectedSortItem;

            // Converts back to a one-based index; with no selection IndexOf gives -1, so 0 is
            // reported.
            _handleSortIndex.NotifyOfSortIndex(SortItems.IndexOf(sortItem) + 1);
        }

        public void Initialize()
        {
            DisplayName = LocalizedStrings["sort_items"];
        }

        public void Close()
        {
            _notifyOfFlyoutMenuItem.Close();
            TryClose();
        }
    }

    public class SortItem
    {
        public bool IsSelected { get; set; }
        public string SortName { get; set; }

        public override string ToString()
        {
            return SortName;
        }
    }

    public class SortItemsViewModelProvider : ISortItemsViewModelProvider
    {
        private readonly IFactory<SortItemsViewModel> _factory;

        public SortItemsViewModelProvider(IFactory<SortItemsViewModel> factory)
        {
            _factory = factory;
        }

        public SortItemsViewModel GetSortItemsViewModel(int currentIndex, string[] sorts, INotifyOfFlyoutMenuItem item, IHandleSortIndex index)
        {
            var vm = _factory.Create(config => config.Set(item).Set(index));
            vm.Initialize(currentIndex, sorts);

            return vm;
        }
    }
}
