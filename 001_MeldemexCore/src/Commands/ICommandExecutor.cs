/*
 * Command execution contract and its status values; a command is passed in directly, run without
 * an automatic transaction, or built by configuring a new instance.
 */
using System;

namespace Meldemex.Core.Commands
{
	public enum CommandStatus
	{
		Successful,
		Error,
		FailedValidation
	}

	public interface ICommandExecutor
	{
		CommandResult Execute<T>(T command);
		CommandResult ExecuteWithNoAutomaticTransaction<T>(T command);
		CommandResult Execute<T>(Action<T> config) where T: new();
	}
}
