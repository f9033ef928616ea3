/*
 * Wraps an array of per-data-item import counts as a settable query result.
 */
using Ixrorio.Contracts.Query.Bridging.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class Bridge2JobImportCountsResult
    {
        public DataItemImportCounts[] Results { get; set; }
    }
}
