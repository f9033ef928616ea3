/*
 * Holds the series chain records returned by the query.
 */
using Ixrorio.Contracts.Query.Facilities.Primitives;

namespace Ixrorio.Contracts.Query.Facilities.Results
{
    public class GetSeriesChainsQueryResult
    {
        public SeriesChainData[] Chains { get; set; }
    }
}
