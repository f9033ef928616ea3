/*
 * Single method returning the currently selected right-of-way and pipe code pairs.
 */
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.HierarchySelection
{
    public interface IHierarchySelectionProvider
    {
        IEnumerable<RightOfWayAndPipeCode> GetSelectedRightOfWayAndPipeCode();
    }
}
