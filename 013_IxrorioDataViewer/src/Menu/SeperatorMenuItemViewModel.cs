/*
 * A menu entry whose IsSeparator is true. The menu builder adds it with a null node id.
 */
namespace Ixrorio.DataViewer.Menu
{
    public class SeperatorMenuItemViewModel : MenuItemViewModel
    {
        public SeperatorMenuItemViewModel(MenuNodeId nodeId) : base(nodeId)
        {
        }

        public override bool IsSeparator => true;
    }
}
