/*
 * Links a pipeline id to its right-of-way code and pipeline code, and builds a display label from
 * them.
 */
using System;

namespace Ixrorio.Contracts.Domain.HierarchySelection
{
	public class RightOfWayAndPipeCode
	{
		public Guid PipelineId { get; set; }
		public string RightOfWayCode { get; set; }
		public string PipelineCode { get; set; }
		public bool IsParallelPipeline { get; set; }

		public string DisplayName
		{
			// A parallel pipeline adds its trimmed code in brackets: code "R7" with pipe " 2 "
			// gives "R7 [2]". PipelineCode must be non-null in that case, because Trim is called
			// on it.
			get { return !IsParallelPipeline ? RightOfWayCode : RightOfWayCode + " [" + PipelineCode.Trim() + "]"; }
		}
	}
}
