/*
 * Command carrying one customization addition. The parameterless constructor leaves it null until
 * set.
 */
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Contracts.Domain.PropertySources.Commands
{
    public class AddMetaPropertyCustomizationCommand
    {
        public MetaPropertyCustomizationAddition CustomizationAddition { get; set; }

        public AddMetaPropertyCustomizationCommand() { }

        public AddMetaPropertyCustomizationCommand(MetaPropertyCustomizationAddition customizationAddition)
        {
            CustomizationAddition = customizationAddition;
        }
    }
}
