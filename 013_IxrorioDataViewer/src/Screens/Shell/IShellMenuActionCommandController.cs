/*
 * Contract that handles a selected menu node, given the navigator, the viewer context and the menu
 * item.
 */
using Ixrorio.DataViewer.Menu;
using Ixrorio.DataViewer.Screens.Viewer;

namespace Ixrorio.DataViewer.Screens.Shell
{
    public interface IShellMenuActionCommandController
    {
        void HandleMenuNode(MenuNodeId menuNodeId, IShellScreenNavigator shellScreenNavigator, IRecieveViewerContext viewerContext, MenuItemViewModel menuItemViewModel);
    }
}
