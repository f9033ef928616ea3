/*
 * Adds a WriteFileResult to the common command result.
 */
using Ixrorio.Core.Commands;

namespace Ixrorio.Contracts.FieldComputer
{
	public class WriteFileCommandResult : UniversalCommandResult
	{
		public WriteFileResult WriteFileResult { get; set; }
	}
}
