/*
 * Builds a forest of hierarchy nodes from the active menu levels, using the underscore-separated
 * segments of each enum name as its path; for example, Reports_ROW_Fso is a child of Reports_ROW.
 * Each active level first gets a node in an index keyed by name. Each path is then walked from the
 * full name toward the root, linking every node to its parent. Parentless nodes are returned as
 * roots, in enum order.
 */
using Meldemex.Core;
using Meldemex.Core.Extensions;
using Ixrorio.Core;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Metadata.Security.Menu
{
    public class MenuNodeHierarchyBuilder : IMenuNodeHierarchyBuilder
    {
        private readonly IMenuNodeLevelConfig _menuNodeLevelConfig;

        public MenuNodeHierarchyBuilder(IMenuNodeLevelConfig menuNodeLevelConfig)
        {
            _menuNodeLevelConfig = menuNodeLevelConfig;
        }

        public IEnumerable<IMenuHierarchyNode> BuildRootHierarchyNodes()
        {
            var index = new Dictionary<string, MenuHierarchyNode>();

            // Every name prefix of an active level must itself be an active level, or the walk
            // below throws.
            var menuNodeLevels = (EnumExtensions.Get<MenuNodeLevel>().Where(x => _menuNodeLevelConfig.IsActive(x)).ToArray());

            foreach (var menuNodeLevel in menuNodeLevels)
            {
                var key = menuNodeLevel.ToString();
                index.Add(key, new MenuHierarchyNode(menuNodeLevel));
            }

            foreach (var currentNodeLevel in menuNodeLevels)
            {
                var nodeNames = new Stack<string>(currentNodeLevel.ToString().Trim().Split('_').ToArray());
                while (nodeNames.Count > 0)
                {
                    // A Stack enumerates from the top down, so reversing restores segment order:
                    // for Reports, ROW, Fso it joins to Reports_ROW_Fso, and after the Pop to
                    // Reports_ROW.
                    var currentNodeName = string.Join("_", nodeNames.Reverse());

                    MenuHierarchyNode currentNode;
                    if (!index.TryGetValue(currentNodeName, out currentNode))
                        throw new IxrorioException("Could not find menu node '{0}'.", currentNodeName);

                    nodeNames.Pop();
                    var parentNodeName = string.Join("_", nodeNames.Reverse());
                    MenuHierarchyNode parentNode = null;
                    if (parentNodeName.Length > 0)
                        if (!index.TryGetValue(parentNodeName, out parentNode))
                            throw new IxrorioException("Could not find parent menu node '{0}'.", parentNodeName);

                    var nn = parentNodeName.Length > 0 ? parentNode : null;
                    if (nn != null)
                    {
                        // A refused child means an earlier level already linked this node and
                        // everything above it, so the walk stops.
                        if (!nn.AddChild(currentNode)) break;
                        currentNode.SetParent(nn);
                    }
                }
            }

            return
                menuNodeLevels
                    .Where(x => index[x.ToString()].Parent == null)
                    .Select(x => index[x.ToString()])
                    .ToArray();
        }
    }
}
