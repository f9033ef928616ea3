/*
 * Contract that sets the checked state of a menu item.
 */
using Ixrorio.DataViewer.Menu.MenuActions;

namespace Ixrorio.DataViewer.Menu
{
    public interface IMenuItemSelection
    {
        void SetSelection(bool isChecked);
    }
}
