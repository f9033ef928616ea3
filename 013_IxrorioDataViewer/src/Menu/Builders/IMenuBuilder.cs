/*
 * Contract that supplies menu item view models in three groups: ordinary items, button items and
 * invisible items.
 */
using System.Collections.Generic;
namespace Ixrorio.DataViewer.Menu.Builders
{
    public interface IMenuBuilder
    {
        IEnumerable<MenuItemViewModel> GetMenuItems();
        IEnumerable<MenuItemViewModel> GetMenuButtonItems();
        IEnumerable<MenuItemViewModel> GetInvisibleMenuItems();
    }
}
