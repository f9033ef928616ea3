/*
 * Contract that builds a header file view from the header content and a flyout menu item.
 */
using Ixrorio.Contracts.DataViewer;

namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    public interface IHeaderFileOpenController
    {
        HeaderFileViewModel GetView(HeaderFileContent headerFileContent, Meldemex.Ui.Core.Controls.Buttons.INotifyOfFlyoutMenuItem item);
    }
}
