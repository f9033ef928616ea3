/*
 * Requests staged data together with its mapped data for one bridge definition.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetBullhornStagedDataWithMappedDataQuery
    {
        public Guid BridgeDefinitionId { get; set; }
    }
}
