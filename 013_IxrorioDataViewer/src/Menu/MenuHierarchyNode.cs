/*
 * A tree node for one menu level. It holds the level, a short name taken from the last underscore
 * segment, a parent and ordered children. Children live in a list to keep their order and in a set
 * to refuse duplicates.
 */
using System.Collections.Generic;
using System.Linq;
using Ixrorio.DataViewer.Menu.Configuration;

namespace Ixrorio.DataViewer.Menu
{
	public class MenuHierarchyNode : IMenuHierarchyNode
	{
		readonly HashSet<MenuHierarchyNode> _hashChildren = new HashSet<MenuHierarchyNode>();
		readonly List<MenuHierarchyNode> _children = new List<MenuHierarchyNode>();

		public MenuHierarchyNode(MenuNodeLevel menuNodeLevel)
		{
			MenuNodeLevel = menuNodeLevel;
			// For example, Help_About gives the name About.
			Name = MenuNodeLevel.ToString().Split('_').Last().Trim();
		}

		public string Name { get; private set; }

		public string Icon { get; private set; }

		public MenuNodeLevel MenuNodeLevel { get; private set; }

		public MenuHierarchyNode Parent { get; private set; }

		/// <summary>
		/// Returns false and changes nothing when the child is already present. The hierarchy
		/// builder relies on this to stop re-linking a chain.
		/// </summary>
		public bool AddChild(MenuHierarchyNode menuHierarchyNode)
		{
            if (!_hashChildren.Add(menuHierarchyNode))
				return false;

			_children.Add(menuHierarchyNode);
			return true;
		}

		public void SetParent(MenuHierarchyNode parent)
		{
			Parent = parent;
		}

	    public IEnumerable<MenuHierarchyNode> GetChildren()
		{
			return _children.ToArray();
		}
	}
}
