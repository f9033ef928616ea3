/*
 * Carries a pipeline id and a parent hierarchy id, both fixed at construction by private setters.
 */
using System;

namespace Ixrorio.Contracts.Query.FolderHierarchies.Queries
{
    public class RightOfWayPiplineCodesQuery
    {
        public Guid PipelineId { get; private set; }
        public Guid ParentHierarchyId { get; private set; }

        public RightOfWayPiplineCodesQuery(Guid pipelineId, Guid parentHierarchyId)
        {
            this.PipelineId = pipelineId;
            ParentHierarchyId = parentHierarchyId;
        }
    }
}
