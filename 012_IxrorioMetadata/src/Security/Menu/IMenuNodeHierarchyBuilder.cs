/*
 * Declares one call that produces a sequence of IMenuHierarchyNode roots.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.Security.Menu
{
    public interface IMenuNodeHierarchyBuilder
    {
        IEnumerable<IMenuHierarchyNode> BuildRootHierarchyNodes();
    }
}
