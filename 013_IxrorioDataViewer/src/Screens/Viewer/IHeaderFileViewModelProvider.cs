/*
 * Contract that builds a header file view model from the header content and a flyout menu item.
 */
using Meldemex.Ui.Core.Controls.Buttons;
using Ixrorio.Contracts.DataViewer;

namespace Ixrorio.DataViewer.Screens.Viewer
{
    public interface IHeaderFileViewModelProvider
    {
        HeaderFileViewModel GetHeaderFileViewModel(HeaderFileContent headerFileContent, INotifyOfFlyoutMenuItem item);
    }
}
