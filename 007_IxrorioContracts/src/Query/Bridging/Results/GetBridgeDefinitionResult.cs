/*
 * Read-only wrapper for one bridge definition, set once through the constructor because the setter
 * is private.
 */
using Ixrorio.Contracts.Query.Bridging.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class GetBridgeDefinitionResult
    {
        public GetBridgeDefinitionResult(BridgeDefinitionData bridge)
        {
            BridgeDefinition = bridge;
        }

        public BridgeDefinitionData BridgeDefinition { get; private set; }
    }
}
