/*
 * Returns every right-of-way and pipe code pair, or the single pair for a given pipeline id.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.HierarchySelection
{
    public interface IRightOfWayAndPipeCodeProvider
    {
        IEnumerable<RightOfWayAndPipeCode> GetAllRightOfWayAndPipeCode();

        RightOfWayAndPipeCode GetRightOfWayAndPipeCodeFor(Guid pipelineId);
    }
}
