/*
 * Carries one pipeline id set by the constructor; the setter is public, so the id can be changed
 * afterwards.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Query.FolderHierarchies.Queries
{
    public class GetFacilitiesCountQuery
    {
        public Guid PipelineId { get; set; }

        public GetFacilitiesCountQuery(Guid pipelineId)
        {
            this.PipelineId = pipelineId;
        }
    }
}
