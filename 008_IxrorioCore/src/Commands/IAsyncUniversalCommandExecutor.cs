/*
 * Asynchronously executes a command of type T and yields a Task of the command result.
 */
using Meldemex.Core.Data;
using System.Threading.Tasks;

namespace Ixrorio.Core.Commands {
	public interface IAsyncUniversalCommandExecutor {
		Task<TResult> ExecuteAsync<T, TResult>(T command) where TResult : IUniversalCommandResult;
	}
}
