/*
 * Asynchronously processes a command against the supplied IContainer and returns a Task of the
 * result type.
 */
using Meldemex.Core.Container;
using System.Threading.Tasks;

namespace Ixrorio.Core.Commands {
	public interface IAsyncUniversalCommandToHandlerProcessor {
		Task<TResult> ProcessAsync<T, TResult>(IContainer container, T command) where TResult : IUniversalCommandResult;
	}
}
