/*
 * Visitor that records the first menu item whose node id has the given level. After a match, later
 * visits are ignored, and items with no id, such as separators, are skipped. GetNode returns null
 * if nothing matched.
 */
using Ixrorio.DataViewer.Menu.Configuration;

namespace Ixrorio.DataViewer.Menu
{
    public class SingleMenuNodeLevelFinder : IMenuItemVisitor
    {
        readonly MenuNodeLevel _menuNodeLevel;
        MenuItemViewModel _menuItem;

        public SingleMenuNodeLevelFinder(MenuNodeLevel menuNodeLevel)
        {
            _menuNodeLevel = menuNodeLevel;
        }

        public void Visit(MenuItemViewModel menuItemViewModel)
        {
            if (_menuItem != null)
                return;

            if (menuItemViewModel.NodeId == null)
                return;
            if (menuItemViewModel.NodeId.MenuNodeLevel != _menuNodeLevel)
                return;

            _menuItem = menuItemViewModel;
        }

        public MenuItemViewModel GetNode()
        {
            return _menuItem;
        }
    }
}
