/*
 * Describes a named tree node with a MenuNodeLevel. Its Parent and GetChildren return the concrete
 * MenuHierarchyNode type, not this interface.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.Security.Menu
{
    public interface IMenuHierarchyNode
    {
        string Name { get; }
        MenuNodeLevel MenuNodeLevel { get; }
        MenuHierarchyNode Parent { get; }
        IEnumerable<MenuHierarchyNode> GetChildren();
    }
}
