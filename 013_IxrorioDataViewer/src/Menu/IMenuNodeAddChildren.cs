/*
 * Extends IMenuNode with methods for adding children and setting the parent.
 */
using Meldemex.Ui.Core.Controls.Buttons;

namespace Ixrorio.DataViewer.Menu
{
    public interface IMenuNodeAddChildren : IMenuNode
    {
        void AddChild(IMenuNode child);
        void SetParent(IMenuNode parent);
    }
}
