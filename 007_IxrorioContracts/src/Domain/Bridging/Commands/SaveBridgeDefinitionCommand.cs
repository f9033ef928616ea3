/*
 * Command holding the bridge definition data to save, set only through the constructor.
 */
using Ixrorio.Contracts.Query.Bridging.Primitives;

namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
    public class SaveBridgeDefinitionCommand
    {
        public SaveBridgeDefinitionCommand(BridgeDefinitionData bridgeDefinition)
        {
            BridgeDefinition = bridgeDefinition;
        }

        public BridgeDefinitionData BridgeDefinition { get; private set; }
    }
}
