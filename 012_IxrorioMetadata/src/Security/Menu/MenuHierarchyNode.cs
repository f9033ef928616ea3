/*
 * Builds one tree node per menu level, named from the last underscore-separated segment of the
 * level's enum name. Children are kept in a set, which rejects duplicates, and in a list, which
 * keeps insertion order. The parent link is set separately through SetParent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.Security.Menu
{
    public class MenuHierarchyNode : IMenuHierarchyNode
    {
        private readonly HashSet<MenuHierarchyNode> _hashChildren = new HashSet<MenuHierarchyNode>();
        private readonly List<MenuHierarchyNode> _children = new List<MenuHierarchyNode>();

        public MenuHierarchyNode(MenuNodeLevel menuNodeLevel)
        {
            MenuNodeLevel = menuNodeLevel;
            // For example, level File_SelectROW gets the name SelectROW.
            Name = MenuNodeLevel.ToString().Split('_').Last().Trim();
        }

        public string Name { get; private set; }
        public MenuNodeLevel MenuNodeLevel { get; private set; }
        public MenuHierarchyNode Parent { get; private set; }

        public bool AddChild(MenuHierarchyNode menuHierarchyNode)
        {
            // A child already present is refused before the list is touched, so the set and the
            // list always hold the same nodes.
            if (!_hashChildren.Add(menuHierarchyNode)) return false;
            _children.Add(menuHierarchyNode);
            return true;
        }

        public void SetParent(MenuHierarchyNode parent) { Parent = parent; }

        public IEnumerable<MenuHierarchyNode> GetChildren()
        {
            return _children.ToArray();
        }
    }
}
