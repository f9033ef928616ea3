namespace Meldemex.Core.Queries
{
    /// <summary>
    /// Base of every query handler, whatever its query and result types.
    /// </summary>
    public interface IQueryHandler
    {
    }
}
