/*
 * Synchronously processes a command against the supplied IContainer and returns its TResult.
 */
using Meldemex.Core.Container;

namespace Ixrorio.Core.Commands {
	public interface IUniversalCommandToHandlerProcessor {
		TResult Process<T, TResult>( IContainer container, T command) where TResult : IUniversalCommandResult;
	}
}
