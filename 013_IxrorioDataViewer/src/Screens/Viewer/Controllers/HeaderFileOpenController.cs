/*
 * Returns the header view model that the provider builds from the given header content and flyout
 * menu item. No window is opened here; the caller decides how to show the model.
 */
using Caliburn.Micro;
using Ixrorio.Contracts.DataViewer;
using Meldemex.Ui.Core.Controls.Buttons;

namespace Ixrorio.DataViewer.Screens.Viewer.Controllers
{
    public class HeaderFileOpenController : IHeaderFileOpenController
    {
        private IHeaderFileViewModelProvider HeaderFileViewModelProvider { get; set; }
        private IWindowManager WindowManager { get; set; }

        public HeaderFileOpenController(IWindowManager windowManager, IHeaderFileViewModelProvider datFileHeaderViewModelProvider)
        {
            WindowManager = windowManager;
            HeaderFileViewModelProvider = datFileHeaderViewModelProvider;
        }

        public HeaderFileViewModel GetView(HeaderFileContent headerFileContent, INotifyOfFlyoutMenuItem item)
        {
            return HeaderFileViewModelProvider.GetHeaderFileViewModel(headerFileContent, item);
        }
    }
}
