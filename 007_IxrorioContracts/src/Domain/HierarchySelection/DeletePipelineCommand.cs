/*
 * Pairs a right-of-way id with a sequence of pipeline ids to delete; the constructor stores the
 * sequence as passed, without copying or enumerating it.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.HierarchySelection
{
	public class DeletePipelineCommand
	{
		public Guid RightOfWayId { get; set; }
		public IEnumerable<Guid> PipelineIds { get; set; }
		public DeletePipelineCommand( Guid rightOfWayId , IEnumerable<Guid> pipelineIds)
		{
			RightOfWayId = rightOfWayId;
			PipelineIds = pipelineIds;
		}
	}
}
