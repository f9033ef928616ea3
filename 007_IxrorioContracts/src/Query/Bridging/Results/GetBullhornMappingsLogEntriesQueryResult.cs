/*
 * Holds the entries of the mapping log as a settable array.
 */
using Ixrorio.Contracts.Domain.Bridging.Bullhorn;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class GetBullhornMappingsLogEntriesQueryResult
    {
        public BullhornMappingsLogEntryInfo[] LogEntries { get; set; }
    }
}
