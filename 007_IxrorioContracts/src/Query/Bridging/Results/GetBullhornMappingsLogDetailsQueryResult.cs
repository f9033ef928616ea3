/*
 * Holds the detail records of the mapping log as a settable array.
 */
using Ixrorio.Contracts.Domain.Bridging.Bullhorn;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class GetBullhornMappingsLogDetailsQueryResult
    {
        public BullhornMappingsLogDetailInfo[] Details { get; set; }
    }
}
