/*
 * Looks up in the container the async handler registered for this exact query and result type
 * pair, then awaits its result. If the lookup fails or yields null, it throws
 * InvalidOperationException.
 */
using Meldemex.Core.Container;
using System;
using System.Threading.Tasks;

namespace Ixrorio.Core.Query
{
    public class AsyncUniversalQueryToHandlerProcessor : IAsyncUniversalQueryToHandlerProcessor
    {
        public async Task<TResult> ProcessAsync<T, TResult>(IContainer container, T command)
        {
            if (!container.TryGet(out IAsyncUniversalQueryHandler<T, TResult> instance) || instance == null)
                throw new InvalidOperationException(string.Format("Could not find registered UniversalQueryHandler for command type {0}", typeof(T)));

            return await instance.HandleQueryAsync(command);
        }
    }
}
