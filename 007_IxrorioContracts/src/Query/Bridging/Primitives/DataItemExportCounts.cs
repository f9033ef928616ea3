/*
 * Records export totals for one data item, whose id is fixed by the constructor, along with its
 * integer data level, facility code, record count and image count.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    public class DataItemExportCounts
    {
        public DataItemExportCounts(Guid dataItemId)
        {
            DataItemId = dataItemId;
        }

        public Guid DataItemId { get; private set; }

        public int DataLevel { get; set; }

        public string FacilityCode { get; set; }

        public int Count { get; set; }

        public int ImageCount { get; set; }
    }
}
