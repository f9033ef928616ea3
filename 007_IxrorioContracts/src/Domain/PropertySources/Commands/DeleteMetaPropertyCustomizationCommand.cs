/*
 * Command holding one MetaPropertyKey; the parameterless constructor leaves it unset.
 */
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.PropertySources.Commands
{
    public class DeleteMetaPropertyCustomizationCommand
    {
        public MetaPropertyKey PropertyKey { get; set; }

        public DeleteMetaPropertyCustomizationCommand() { }

        public DeleteMetaPropertyCustomizationCommand(MetaPropertyKey propertyKey)
        {
            PropertyKey = propertyKey;
        }
    }
}
