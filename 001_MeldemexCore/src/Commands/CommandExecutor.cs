/*
 * Runs commands through a processor that finds the command's handler and validations. It can run
 * them inside a transaction boundary or directly on the executor's own container. On the
 * transactional path, any result that is not Successful makes the boundary roll back, so a failed
 * validation or an error result leaves no writes.
 */
using System;
using Meldemex.Core.Container;
using Meldemex.Core.Data;

namespace Meldemex.Core.Commands
{
    public class CommandExecutor : ICommandExecutor
    {
        private readonly ITransactionBoundary _transactionBoundary;
        private readonly ICommandToHandlerProcessor _commandToHandlerProcessor;
        private readonly IContainer _container;

        public CommandExecutor(ITransactionBoundary transactionBoundary, ICommandToHandlerProcessor commandToHandlerProcessor, IContainer container)
        {
            _transactionBoundary = transactionBoundary;
            _commandToHandlerProcessor = commandToHandlerProcessor;
            _container = container;
        }

        public CommandResult Execute<T>(T command)
        {
            // The processor uses the container the boundary supplies, not the executor's own, so
            // handlers resolve services bound to that transaction.
            return _transactionBoundary.Execute(
                (container, transactionArgs) =>
                    {
                        var result = _commandToHandlerProcessor.Process(container, command);
                        // If the handler throws, this check is skipped and the exception
                        // propagates out of the boundary.
                        if (result.Status != CommandStatus.Successful && !transactionArgs.IsRollbackSet)
                        {
                            transactionArgs.Rollback();
                        }
                        return result;
                    });
        }

        /// <summary>
        /// There is no boundary here, so nothing on this path commits or rolls back.
        /// </summary>
        public CommandResult ExecuteWithNoAutomaticTransaction<T>(T command)
        {
            return _commandToHandlerProcessor.Process(_container, command);
        }

        public CommandResult Execute<T>(Action<T> config) where T : new()
        {
            T command = new T();
            config(command);
            return Execute(command);
        }
    }
}
