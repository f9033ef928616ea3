/*
 * Contract that sends a command to its handler through the given container and returns the result.
 */
using Meldemex.Core.Container;

namespace Meldemex.Core.Commands
{
	public interface ICommandToHandlerProcessor
	{
		CommandResult Process<T>(IContainer container, T command);
	}
}
