/*
 * Context carrying the MenuNodeId of the menu entry that opened a shell screen.
 */
using Meldemex.Ui.Core.Controls.Buttons;
using Ixrorio.DataViewer.License;
using Ixrorio.DataViewer.Screens.Shell;
using Caliburn.Micro;

namespace Ixrorio.DataViewer.Menu
{
    public interface IShellMenuContext
    {
        MenuNodeId MenuNodeId { get; }
    }
}
