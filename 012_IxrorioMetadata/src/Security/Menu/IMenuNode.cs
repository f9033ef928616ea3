/*
 * Describes a menu tree node: its MenuNodeId, name, parent and children, all exposed for reading
 * only.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.Security.Menu
{
    public interface IMenuNode
    {
        MenuNodeId MenuNodeId { get; }
        IMenuNode Parent { get; }
        string Name { get; }
        IEnumerable<IMenuNode> GetChildren();
    }
}
