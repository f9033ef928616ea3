/*
 * Synchronously executes commands passed directly, without an automatic transaction, or through an
 * Action that configures a T instead of a ready command.
 */
using System;

namespace Ixrorio.Core.Commands {
	public interface IUniversalCommandExecutor {
		TResult Execute<T, TResult>(T command) where TResult : IUniversalCommandResult;
		TResult ExecuteWithNoAutomaticTransaction<T, TResult>(T command) where TResult : IUniversalCommandResult;
		TResult Execute<T, TResult>(Action<T> config) where TResult : IUniversalCommandResult;
	}
}
