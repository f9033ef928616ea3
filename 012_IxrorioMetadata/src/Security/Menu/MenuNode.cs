/*
 * Holds a built menu entry: its identity, an already localized display name and its children in
 * the order added. Unlike MenuHierarchyNode, it accepts duplicate children, and AddChild leaves
 * the child's Parent unset, so callers set it with SetParent.
 */
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.Security.Menu
{
    public class MenuNode : IMenuNodeAddChildren
    {
        private readonly List<IMenuNode> _children = new List<IMenuNode>();

        public MenuNode(MenuNodeId menuNodeId, string localizedName)
        {
            MenuNodeId = menuNodeId;
            Name = localizedName;
        }

        public MenuNodeId MenuNodeId { get; private set; }
        public string Name { get; private set; }
        public IMenuNode Parent { get; private set; }

        public void SetParent(IMenuNode parent) {Parent = parent;}

        public void AddChild(IMenuNode child) {_children.Add(child);}

        public IEnumerable<IMenuNode> GetChildren()
        {
            // Returning an array copy keeps callers from altering the internal child list.
            return _children.ToArray();
        }

        public override string ToString()
        {
            return $"{Name}";
        }
    }
}
