/*
 * Requests the mapping log entries of one bridge definition.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetBullhornMappingsLogEntriesQuery
    {
        public Guid BridgeDefinitionId { get; set; }
    }
}
