/*
 * Carries the id of the bridge definition to fetch; the id is assigned only in the constructor and
 * cannot change afterwards.
 */
using System;

namespace Ixrorio.Contracts.Query.Bridging.Queries
{
    public class GetBullhornBridgeDefinitionQuery
    {
        public GetBullhornBridgeDefinitionQuery(Guid bridgeDefinitionId)
        {
            BridgeDefinitionId = bridgeDefinitionId;
        }

        public Guid BridgeDefinitionId { get; private set; }
    }
}
