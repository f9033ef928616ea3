/*
 * Declares a synchronous handler for one query type. Its in and out variance allow it to be
 * assigned to handlers of derived query types or base result types.
 */
namespace Ixrorio.Core.Query
{
    public interface IUniversalQueryHandler<in T, out TResult> : IUniversalQueryHandler
    {
        TResult HandleQuery(T command);
    }
}
