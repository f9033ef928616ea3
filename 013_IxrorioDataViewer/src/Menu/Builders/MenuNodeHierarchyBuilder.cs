/*
 * Builds a parent-child tree from the names of the active MenuNodeLevel values, where an
 * underscore separates path segments: File_Exit becomes a child of File. One node is made for each
 * active level and indexed by its name. Then each level's chain of ancestors is linked from the
 * bottom up. The method returns the nodes that end up with no parent, in enum order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Ixrorio.DataViewer.Menu.Configuration;

namespace Ixrorio.DataViewer.Menu.Builders
{
    public class MenuNodeHierarchyBuilder : IMenuNodeHierarchyBuilder
    {
        readonly IMenuNodeLevelConfig _menuNodeLevelConfig;

        public MenuNodeHierarchyBuilder(IMenuNodeLevelConfig menuNodeLevelConfig)
        {
            _menuNodeLevelConfig = menuNodeLevelConfig;
        }

        public IEnumerable<IMenuHierarchyNode> BuildRootHierarchyNodes()
        {
            var index = new Dictionary<string, MenuHierarchyNode>();
            var menuLevels = EnumExtensions.Get<MenuNodeLevel>().Where(x => _menuNodeLevelConfig.IsActive(x)).ToArray();
            foreach (var menuNodeLevel in menuLevels)
            {
                string name = menuNodeLevel.ToString();
                index.Add(name, new MenuHierarchyNode(menuNodeLevel));
            }

            foreach (var menuNodeLevel in menuLevels)
            {
                // Segments are pushed in order, so the last one is on top. For File_Exit, Exit is
                // on top, and Reverse gives back File, Exit to rebuild the path.
                var sections = new Stack<string>(menuNodeLevel.ToString().Trim().Split('_').ToArray());

                // Each pass links the current path to its parent path, then shortens it by one
                // segment, climbing until no segment is left.
                while (sections.Count > 0)
                {
                    var currentSection = string.Join("_", sections.Reverse());
                    if (!index.ContainsKey(currentSection))
                    {
                        var message = string.Format("Could not find menu node '{0}'.", currentSection);
                        throw new Exception(message);
                    }

                    var node = index[currentSection];
                    sections.Pop();

                    var parentSection = string.Join("_", sections.Reverse());
                    // Every prefix path must exist as an active level of its own. If File is
                    // disabled while File_Exit is active, this throws.
                    if (parentSection.Length > 0 && !index.ContainsKey(parentSection))
                    {
                        var message = string.Format("Could not find parent menu node '{0}'.", parentSection);
                        throw new Exception(message);
                    }

                    var parentNode = (parentSection.Length > 0 ? index[parentSection] : null);

                    if (parentNode != null)
                    {
                        // If the child is already linked, an earlier level has already linked the
                        // rest of the chain upward, so the walk stops here.
                        if (!parentNode.AddChild(node))
                            break;
                        node.SetParent(parentNode);
                    }
                }
            }

            // Roots are the indexed nodes with no parent, taken in the order of the active levels.
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(menuLevels, x => index[x.ToString()].Parent == null).Select(x => index[x.ToString()]));
        }
    }
}
