/*
 * Turns the root hierarchy nodes into trees of menu nodes. For each root, BuildRootNodes starts
 * ProcessRecursive with a fresh create context. ProcessRecursive asks the strategy for that node's
 * level to create zero or more menu nodes, attaches each one to its parent, and then recurses into
 * the hierarchy children. Each recursive call passes the new menu node and the context that the
 * strategy returned with it.
 */
using System.Collections.Generic;
using System.Linq;

using Meldemex.Core.Helpers;

using Ixrorio.Metadata.Security.Menu.MenuNodeStrategies;

namespace Ixrorio.Metadata.Security.Menu
{
	public class MenuModelBuilder : IMenuModelBuilder
	{
		private readonly IMenuNodeHierarchyBuilder _menuNodeHierarchyBuilder;
		private readonly IStrategyChooser<IMenuNodesStrategy> _menuNodesFactoryChooser;

		public MenuModelBuilder(IMenuNodeHierarchyBuilder menuNodeHierarchyBuilder, IStrategyChooser<IMenuNodesStrategy> menuNodesFactoryChooser)
		{
			_menuNodeHierarchyBuilder = menuNodeHierarchyBuilder;
			_menuNodesFactoryChooser = menuNodesFactoryChooser;
		}

		public IEnumerable<IMenuNode> BuildRootNodes()
		{
			var rootHierarchyNodes = _menuNodeHierarchyBuilder.BuildRootHierarchyNodes().ToArray();
			var rootNodeTrees = new List<IMenuNode>();

			foreach (IMenuHierarchyNode hierarchyNode in rootHierarchyNodes)
			{
				// Each root gets its own new context, so nothing set while building one root's
				// tree carries over into another root's tree.
				var rootTree = ProcessRecursive(hierarchyNode, null, new MenuModelCreateContext());
				rootNodeTrees.AddRange(rootTree);
			}

			return rootNodeTrees.ToArray();
		}

		private IEnumerable<IMenuNode> ProcessRecursive(IMenuHierarchyNode hierarchyNode, IMenuNodeAddChildren parentNode, IMenuModelCreateContext parentContext)
		{
			// Null results are dropped. One hierarchy node can yield several menu nodes, and the
			// whole child subtree is built again under each of them.
			var createResults = Create(hierarchyNode, parentContext, parentNode).Where(x => x != null).ToArray();
			foreach (var createResult in createResults)
			{
				var menuNode = createResult.MenuNode;
				var context = createResult.Context;

				if (parentNode != null)
				{
					menuNode.SetParent(parentNode);
					parentNode.AddChild(menuNode);
				}

				foreach (MenuHierarchyNode child in hierarchyNode.GetChildren())
				{
					ProcessRecursive(child, menuNode, context);
				}
			}

			// Only the top-level call uses this result; the recursive calls link their nodes
			// through AddChild and ignore what is returned.
			return createResults.Select(x => x.MenuNode).ToArray();
		}

		public IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode hierarchyNode, IMenuModelCreateContext context, IMenuNode parentNode)
		{
			return _menuNodesFactoryChooser.Choose(x => x.CanHandle(hierarchyNode.MenuNodeLevel)).Create(hierarchyNode, context, parentNode);
		}
	}
}
