/*
 * Strategy contract: CanHandle tests a MenuNodeLevel, and Create yields
 * MenuModelConfigCreateResult values. Its parent IMenuNode is optional and null by default.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    public interface IMenuNodesStrategy
    {
        bool CanHandle(MenuNodeLevel menuNodeLevel);
        IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext,
            IMenuNode parentMenuNode = null);
    }
}
