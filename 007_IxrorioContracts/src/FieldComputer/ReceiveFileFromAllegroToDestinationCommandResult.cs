/*
 * Adds a ProcessFileResult to the common command result.
 */
using Ixrorio.Core.Commands;

namespace Ixrorio.Contracts.FieldComputer
{
	public class ReceiveFileFromAllegroToDestinationCommandResult : UniversalCommandResult
	{
		public ProcessFileResult ProcessFileResult { get; set; }
	}
}
