/*
 * Returns the compensation run infos matching a date-based query.
 */
using Ixrorio.Contracts.Query.Telluric.Primitives;

namespace Ixrorio.Contracts.Query.Telluric.Results
{
    public class GetCompensationRunInfoQueryResult
    {
        public CompensationRunInfo[] Infos { get; set; }
    }
}
