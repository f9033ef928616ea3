/*
 * Asks for the last export times of one bridge definition; the id is a get-only property that only
 * the constructor can assign.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetLastExportTimesForBridgeDefinitionQuery
    {
        public GetLastExportTimesForBridgeDefinitionQuery(Guid bridgeDefinitionId)
        {
            BridgeDefinitionId = bridgeDefinitionId;
        }

        public Guid BridgeDefinitionId { get; }
    }
}
