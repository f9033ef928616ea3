/*
 * New code and name for the pipeline with the given id.
 */
using System;

namespace Ixrorio.Contracts.Domain.RightOfWaySelection.Commands
{
	public class UpdatePipelineCodeNameCommand
	{
		public Guid PipelineId { get; set; }
		public string PipelineCode { get; set; }
		public string PipelineName { get; set; }
	}
}
