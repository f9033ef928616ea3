namespace Ixrorio.Core.Query
{
    /// <summary>
    /// Base of every asynchronous universal query handler, whatever its query and result types.
    /// </summary>
    public interface IAsyncUniversalQueryHandler
    {
    }
}
