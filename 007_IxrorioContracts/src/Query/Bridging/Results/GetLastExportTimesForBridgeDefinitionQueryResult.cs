/*
 * Holds the last-export records handed to the constructor. The sequence is stored as given, so a
 * deferred query runs again on every enumeration.
 */
namespace Ixrorio.Contracts.Query.Bridging.Results
{
    using System.Collections.Generic;

    public class GetLastExportTimesForBridgeDefinitionQueryResult
    {
        public GetLastExportTimesForBridgeDefinitionQueryResult(IEnumerable<BridgeLastExportResult> lastExportDateTimes)
        {
            LastExportDateTimes = lastExportDateTimes;
        }

        public IEnumerable<BridgeLastExportResult> LastExportDateTimes { get; }
    }
}
