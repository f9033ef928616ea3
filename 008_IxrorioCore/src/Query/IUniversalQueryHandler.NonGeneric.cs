namespace Ixrorio.Core.Query
{
    /// <summary>
    /// Base of every universal query handler, whatever its query and result types.
    /// </summary>
    public interface IUniversalQueryHandler
    {
    }
}
