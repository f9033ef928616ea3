/*
 * Records the outcome of importing one data item. The constructor fixes the item id, count and
 * log. Data level, facility code, the abort and repeated-import flags and the redundant count can
 * be set afterwards.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    public class DataItemImportCounts
    {
        public DataItemImportCounts(Guid dataItemId, int count, string log)
        {
            DataItemId = dataItemId;
            Count = count;
            Log = log;
        }

        public Guid DataItemId { get; private set; }

        public int Count { get; private set; }

        public string Log { get; private set; }

        public int DataLevel { get; set; }

        public string FacilityCode { get; set; }

        public bool AbortRow { get; set; }

        public bool IsRepeatedImportData { get; set; }

        public int Redundant { get; set; }
    }
    
}
