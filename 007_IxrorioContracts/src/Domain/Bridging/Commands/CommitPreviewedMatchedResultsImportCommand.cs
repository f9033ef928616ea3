/*
 * Carries a job queue Guid and a map from Guids to boolean flags for committing a previewed
 * import.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
	public class CommitPreviewedMatchedResultsImportCommand
	{
		public Guid JobQueueId { get; set; }
		public IDictionary<Guid, bool> JobIndicators { get; set; }
	}
}
