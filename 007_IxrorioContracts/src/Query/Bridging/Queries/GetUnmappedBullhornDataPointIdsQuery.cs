/*
 * Has no parameters; the type itself requests the ids of data points without a mapping.
 */
namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetUnmappedBullhornDataPointIdsQuery
    {
        public GetUnmappedBullhornDataPointIdsQuery()
        {
        }
    }
}
