/*
 * Declares a Create that yields MenuModelConfigCreateResult values for a hierarchy node and a
 * context. The parent IMenuNode defaults to null.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    public interface IMenuDefaultStrategy
    {
        IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode hierarchyNode,
            IMenuModelCreateContext context, IMenuNode parentMenuNode = null);
    }
}
