/*
 * Lists the selected pipelines with their right-of-way codes and names, and marks which ones are
 * parallel pipelines.
 */
using System;

namespace Ixrorio.Contracts.Query.Facilities.Results
{
    public class SelectedPipelineResult
    {
        public SelectedPipelineItem[] SelectedPipelines { get; set; }
    }

    public class SelectedPipelineItem
    {
        public Guid PipelineId { get; set; }
        public Guid RightOfWayId { get; set; }
        public string PipelineCode { get; set; }
        public string PipelineName { get; set; }
        public string RightOfWayCode { get; set; }
        public string RightOfWayName { get; set; }

        public bool IsParallelPipeline { get; set; }
    }
}
