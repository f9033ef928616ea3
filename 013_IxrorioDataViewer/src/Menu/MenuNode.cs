/*
 * Mutable node of the menu model holding an id, a name and children. The model builder sets its
 * parent and child links. GetChildren returns a copy, and ToString returns the name, which the
 * menu builder uses as the localization key.
 */
using System.Collections.Generic;
using System.Linq;
using Caliburn.Micro;

namespace Ixrorio.DataViewer.Menu
{
	public class MenuNode : IMenuNodeAddChildren, IMenuNode
	{
		readonly List<IMenuNode> _children = new List<IMenuNode>();

		public MenuNode(MenuNodeId menuNodeId, string localizedName)
		{
			MenuNodeId = menuNodeId;
			Name = localizedName;
		}

		public MenuNodeId MenuNodeId { get; private set; }

		public string Name { get; private set; }

		public string Icon { get; private set; }

		public IMenuNode Parent { get; private set; }

		public void SetParent(IMenuNode parent)
		{
			Parent = parent;
		}

		public void AddChild(IMenuNode child)
		{
			_children.Add(child);
		}

		public IEnumerable<IMenuNode> GetChildren()
		{
			return _children.ToArray();
		}

		public override string ToString()
		{
			return $"{Name}";
		}
	}
}
