/*
 * Resolves the handler registered for a command type from a given container and runs it, in
 * synchronous and asynchronous forms. A failed lookup and a lookup that yields null both raise
 * InvalidOperationException naming the command type. So a result is only ever returned after a
 * handler has run.
 */
using System;
using System.Threading.Tasks;
using Meldemex.Core.Container;

namespace Ixrorio.Core.Commands
{
    public class UniversalCommandToHandlerProcessor : IUniversalCommandToHandlerProcessor
    {
        public TResult Process<T, TResult>(IContainer container, T command) where TResult : IUniversalCommandResult
        {
            if (!(container.TryGet<IUniversalCommandHandler<T, TResult>>(out var handler) && handler != null))
                throw new InvalidOperationException($"Could not find registered UniversalCommandHandler for command type {typeof(T)}");

            return handler.HandleCommand(command);
        }
    }
    public class AsyncUniversalCommandToHandlerProcessor : IAsyncUniversalCommandToHandlerProcessor
    {
        public async Task<TResult> ProcessAsync<T, TResult>(IContainer container, T command) where TResult : IUniversalCommandResult
        {
            if (!(container.TryGet<IAsyncUniversalCommandHandler<T, TResult>>(out var handler) && handler != null))
                throw new InvalidOperationException($"Could not find registered UniversalCommandHandler for command type {typeof(T)}");

            return await handler.HandleCommandAsync(command);
        }
    }
}
