/*
 * A node in the menu model tree, with an id, a parent, a name and its children.
 */
using Caliburn.Micro;

namespace Ixrorio.DataViewer.Menu
{
    public interface IMenuNode
    {
        MenuNodeId MenuNodeId { get; }
        IMenuNode Parent { get; }
        string Name { get; }
        System.Collections.Generic.IEnumerable<IMenuNode> GetChildren();
    }
}
