/*
 * Carries no parameters; the type alone selects the query for mapping data.
 */
namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetBullhornMapDataQuery
    {
        public GetBullhornMapDataQuery()
        {
        }
    }
}
