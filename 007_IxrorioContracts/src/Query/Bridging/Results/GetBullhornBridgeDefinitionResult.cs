/*
 * Pairs a bridge definition with its mapping data rows in one mutable result.
 */
using Ixrorio.Contracts.Query.Bridging.Primitives;

namespace Ixrorio.Contracts.Query.Bridging.Results
{
    public class GetBullhornBridgeDefinitionResult
    {
        public BridgeDefinitionData BridgeDefinition { get; set; }
        public BullhornMapData[] MapData { get; set; }
    }
}
