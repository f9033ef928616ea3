/*
 * Wraps a sequence of BullhornDataPoint values as one result.
 */
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    public class BullhornUnmappedUnitDataPointIdsResult
    {
        public IEnumerable<BullhornDataPoint> UnitDataPointIds { get; set; }
    }
}
