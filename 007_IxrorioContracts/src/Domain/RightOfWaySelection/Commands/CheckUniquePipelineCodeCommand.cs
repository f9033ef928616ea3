/*
 * Pipeline code to check for uniqueness, with the pipeline id and its parent hierarchy id.
 */
using System;

namespace Ixrorio.Contracts.Domain.RightOfWaySelection.Commands
{
	public class CheckUniquePipelineCodeCommand
	{
		public Guid PipelineId { get; set; }
		public Guid ParentHierarchyId { get; set; }
		public string PipelineCode { get; set; }
	}
}
