/*
 * Typed handler contract that processes one command type and returns a CommandResult.
 */
namespace Meldemex.Core.Commands
{
	public interface ICommandHandler<T> : ICommandHandler
	{
		CommandResult HandleCommand(T command);
	}
}
