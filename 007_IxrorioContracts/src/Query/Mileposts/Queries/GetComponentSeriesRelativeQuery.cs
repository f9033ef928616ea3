/*
 * Parameterless query; its type alone identifies the request, with no data.
 */
namespace Ixrorio.Contracts.Query.Mileposts.Queries
{
    public class GetComponentSeriesRelativeQuery
    {
    }
}
