/*
 * Converts the tree of menu levels into MenuNode trees. Each hierarchy root is walked recursively.
 * Create yields the MenuNode objects for a hierarchy node, and each one is linked to its parent in
 * both directions before the hierarchy children are processed under it. Only the top-level results
 * are returned; deeper nodes hang off them.
 */
using System.Linq;
using Ixrorio.DataViewer.Menu.Builders;

namespace Ixrorio.DataViewer.Menu
{
	public class MenuModelBuilder : IMenuModelBuilder
	{
		readonly IMenuNodeHierarchyBuilder _menuNodeHierarchyBuilder;

		public MenuModelBuilder(IMenuNodeHierarchyBuilder menuNodeHierarchyBuilder)
		{
			_menuNodeHierarchyBuilder = menuNodeHierarchyBuilder;
		}

        public System.Collections.Generic.IEnumerable<IMenuNode> BuildRootNodes()
		{
			var hierarchyRootNodes = _menuNodeHierarchyBuilder.BuildRootHierarchyNodes().ToArray();
            var rootMenuNodes = new System.Collections.Generic.List<IMenuNode>();
			foreach (var hierarchyRootNode in hierarchyRootNodes)
			{
                var rootMenuNode = ProcessRecursive(hierarchyRootNode, null);
				rootMenuNodes.AddRange(rootMenuNode);
			}
			return rootMenuNodes.ToArray();
		}

        System.Collections.Generic.IEnumerable<IMenuNode> ProcessRecursive(IMenuHierarchyNode hierarchyNode, IMenuNodeAddChildren parentNode)
		{
			// Create returns one node per hierarchy node, but this loop handles any number, and
			// each result gets its own copy of the subtree.
			var results = Create(hierarchyNode, parentNode).ToArray();
			foreach (var result in results)
			{
				var menuNode = result.MenuNode;
				if (parentNode != null)
				{
					menuNode.SetParent(parentNode);
					parentNode.AddChild(menuNode);
				}

				foreach (var child in hierarchyNode.GetChildren())
				{
					// The returned nodes are ignored here, because each child has already been
					// added to menuNode.
					ProcessRecursive(child, menuNode);
				}
			}

            return results.Select(x => x.MenuNode).ToArray();
		}

        public static System.Collections.Generic.IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode hierarchyNode, IMenuNode parentNode)
		{
            // The hierarchy node's short name becomes the MenuNode name. The menu builder later
            // lower-cases it to look up the display text.
            return new[] { new MenuModelConfigCreateResult(new MenuNode(new MenuNodeId(hierarchyNode.MenuNodeLevel), hierarchyNode.Name)) };
		}
	}

	/// <summary>
	/// Wraps one created node, typed so that children can be added to it.
	/// </summary>
	public class MenuModelConfigCreateResult
	{
		public IMenuNodeAddChildren MenuNode { get; private set; }

		public MenuModelConfigCreateResult(IMenuNodeAddChildren menuNode)
		{
			MenuNode = menuNode;
		}
	}
}
