/*
 * Describes one export log entry: data item, level, event, message and event time, plus a nullable
 * record count that an entry may leave empty.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class BridgeExportLogResult
    {
        public string DataItem { get; set; }
        public string Level { get; set; }
        public string Event { get; set; }
        public string Message { get; set; }
        public DateTime EventTime { get; set; }
        public int? RecordCount { get; set; }
    }
}
