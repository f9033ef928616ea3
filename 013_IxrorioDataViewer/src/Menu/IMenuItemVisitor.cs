/*
 * Visitor contract that is applied to one MenuItemViewModel at a time.
 */
namespace Ixrorio.DataViewer.Menu
{
    public interface IMenuItemVisitor
    {
        void Visit(MenuItemViewModel menuItemViewModel);
    }
}
