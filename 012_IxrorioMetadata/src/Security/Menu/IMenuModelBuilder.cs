/*
 * Declares one call that produces a sequence of IMenuNode roots.
 */
using System.Collections.Generic;

namespace Ixrorio.Metadata.Security.Menu
{
    public interface IMenuModelBuilder
    {
        IEnumerable<IMenuNode> BuildRootNodes();
    }
}
