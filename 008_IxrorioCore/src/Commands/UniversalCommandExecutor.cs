/*
 * Runs commands by resolving their handler through a processor, usually inside a transaction
 * boundary that supplies the container and transaction arguments. The synchronous and asynchronous
 * executors share one rule: a result whose Status is not Successful triggers Rollback unless a
 * rollback is already set, and the result is returned either way. The config overload builds the
 * command, applies the configuration, then takes the transactional path.
 * ExecuteWithNoAutomaticTransaction skips the boundary entirely.
 */
using System;
using System.Threading.Tasks;
using Meldemex.Core.Commands;
using Meldemex.Core.Container;
using Meldemex.Core.Data;

namespace Ixrorio.Core.Commands
{
    /// <summary>
    /// Pairs an integer return code with output text; both are fixed at construction.
    /// </summary>
    public class ProcessFileResult
    {
        public ProcessFileResult(int returnCode, string output)
        {
            ReturnCode = returnCode;
            Output = output;
        }
        public int ReturnCode { get; private set; }
        public string Output { get; private set; }
    }
    public class UniversalCommandExecutor : IUniversalCommandExecutor
    {
        private readonly ITransactionBoundary _transactionBoundary;
        private readonly IUniversalCommandToHandlerProcessor _commandToHandlerProcessor;
        /// <summary>
        /// Used only by the non-transactional path; the transactional paths use the container
        /// handed in by the boundary.
        /// </summary>
        private readonly IContainer _container;

        public UniversalCommandExecutor(ITransactionBoundary transactionBoundary, 
                                        IUniversalCommandToHandlerProcessor commandToHandlerProcessor,
                                        IContainer container)
        {
            _transactionBoundary = transactionBoundary;
            _commandToHandlerProcessor = commandToHandlerProcessor;
            _container = container;
        }

        public TResult Execute<T, TResult>(T command) where TResult : IUniversalCommandResult
        {
            return _transactionBoundary.Execute(
                (container, transactionArgs) =>
                {
                    // The handler is resolved from the container supplied by the boundary.
                    var result = _commandToHandlerProcessor.Process<T, TResult>(container, command);
                    // Checking IsRollbackSet avoids calling Rollback again when a rollback has
                    // already been requested.
                    if (result.Status == CommandStatus.Successful || transactionArgs.IsRollbackSet)
                        return result;

                    // rollback transaction because interactions with interfaces outside of the transaction could leave
                    // the system in a state inconsistent with the IXRORIO buffer.
                    // not rollback the transaction is the responsibilty of the command status.
                    transactionArgs.Rollback();

                    return result;
                });
        }
        
        public TResult ExecuteWithNoAutomaticTransaction<T, TResult>(T command) where TResult : IUniversalCommandResult
        {
            // Runs against the injected container, with no boundary and no automatic rollback on
            // failure.
            return _commandToHandlerProcessor.Process<T, TResult>(_container, command);
        }

        public TResult Execute<T, TResult>(Action<T> config) where TResult : IUniversalCommandResult
        {
            // T needs a public parameterless constructor; Activator throws otherwise.
            var command = Activator.CreateInstance<T>();

            config(command);

            return Execute<T, TResult>(command);
        }
    }
    public class AsyncUniversalCommandExecutor : IAsyncUniversalCommandExecutor
    {
        private readonly ITransactionBoundary _transactionBoundary;
        private readonly IAsyncUniversalCommandToHandlerProcessor _commandToHandlerProcessor;

        public AsyncUniversalCommandExecutor(ITransactionBoundary transactionBoundary,
                                        IAsyncUniversalCommandToHandlerProcessor commandToHandlerProcessor)
        {
            _transactionBoundary = transactionBoundary;
            _commandToHandlerProcessor = commandToHandlerProcessor;
        }

        public Task<TResult> ExecuteAsync<T, TResult>(T command) where TResult : IUniversalCommandResult
        {
            return _transactionBoundary.Execute(
                async (container, transactionArgs) =>
                {
                    // Awaited inside the boundary's delegate, so the status check sees the
                    // finished result.
                    var commandResult = await _commandToHandlerProcessor.ProcessAsync<T,TResult>(container, command);

                    if (commandResult.Status == CommandStatus.Successful || transactionArgs.IsRollbackSet)
                        return commandResult;

                    // rollback transaction because interactions with interfaces outside of the transaction could leave
                    // the system in a state inconsistent with the IXRORIO buffer.
                    // not rollback the transaction is the responsibilty of the command status.
                    transactionArgs.Rollback();

                    return commandResult;
                });
        }
    }
}
