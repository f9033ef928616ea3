/*
 * Contract that builds the root menu nodes of the model tree.
 */
using System.Collections.Generic;
using Ixrorio.DataViewer.Menu.Configuration;

namespace Ixrorio.DataViewer.Menu
{
    public interface IMenuModelBuilder
    {
        IEnumerable<IMenuNode> BuildRootNodes();
    }
}
