/*
 * Outcome of a command: a CommandStatus plus an error message string.
 */
using Meldemex.Core.Commands;

namespace Ixrorio.Core.Commands {
	public interface IUniversalCommandResult {
		CommandStatus Status { get; }
		string ErrorMessage { get; }
	}
}
