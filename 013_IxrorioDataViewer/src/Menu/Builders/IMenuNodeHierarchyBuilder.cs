/*
 * Contract that builds the top-level menu hierarchy nodes, each of which exposes its own children.
 */
using System.Collections.Generic;
using Meldemex.Core.Container;
using Meldemex.Ui.Core.Controls.Buttons;

namespace Ixrorio.DataViewer.Menu.Builders
{
    public interface IMenuNodeHierarchyBuilder
    {
        IEnumerable<IMenuHierarchyNode> BuildRootHierarchyNodes();
    }
}
