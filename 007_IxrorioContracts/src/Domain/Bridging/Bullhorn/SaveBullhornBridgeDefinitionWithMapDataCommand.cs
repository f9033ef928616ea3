/*
 * Command pairing a bridge definition with its Bullhorn map data entries, to be saved together.
 */
using Ixrorio.Contracts.Query.Bridging.Primitives;

namespace Ixrorio.Contracts.Domain.Bridging.Bullhorn
{
    public class SaveBullhornBridgeDefinitionWithMapDataCommand
    {
        public BridgeDefinitionData BridgeDefinition { get; set; }

        public BullhornMapData[] MapData { get; set; }
    }
}
