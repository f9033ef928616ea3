/*
 * Synchronous typed handler, contravariant in T and covariant in the result type.
 */
namespace Ixrorio.Core.Commands {
	public interface IUniversalCommandHandler<in T, out TResult> : IUniversalCommandHandler  
		where TResult : IUniversalCommandResult {

		TResult HandleCommand(T command);
	}
}
