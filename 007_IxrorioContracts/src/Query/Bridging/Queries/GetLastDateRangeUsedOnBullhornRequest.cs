/*
 * Asks for the last request date range used by one bridge definition.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetLastDateRangeUsedOnBullhornRequest
    {
        public Guid BridgeDefinitionId { get; set; }
    }
}
