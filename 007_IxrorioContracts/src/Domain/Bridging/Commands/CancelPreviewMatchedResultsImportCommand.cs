/*
 * Carries only the job queue Guid that a cancel-preview request refers to.
 */
using System;

namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
	public class CancelPreviewMatchedResultsImportCommand
	{
		public Guid JobQueueId { get; set; }
	}
}
