/*
 * Parameterless query; its type alone identifies the request, with no data.
 */
namespace Ixrorio.Contracts.Query.DatabaseInfo.Queries
{
    public class GetDbStateInfoQuery
    {
    }
}
