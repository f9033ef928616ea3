/*
 * Command naming, by IdPair, the bridge definition to delete; the pair is set only in the
 * constructor.
 */
using Meldemex.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Bridging.Commands
{
    public class DeleteBridgeDefinitionCommand
    {
        public DeleteBridgeDefinitionCommand(IdPair idPair)
        {
            IdPair = idPair;
        }

        public IdPair IdPair { get; private set; }
    }
}
