/*
 * Typed async handler, contravariant in T, so a handler for a base command type fits derived
 * commands.
 */
using System.Threading.Tasks;

namespace Ixrorio.Core.Commands {
	public interface IAsyncUniversalCommandHandler<in T, TResult> : IAsyncUniversalCommandHandler where TResult : IUniversalCommandResult {
		Task<TResult> HandleCommandAsync(T command);
	}
}
