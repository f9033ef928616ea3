/*
 * Carries one customization addition, with the same shape as AddMetaPropertyCustomizationCommand
 * but as its own type.
 */
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Contracts.Domain.PropertySources.Commands
{
    public class AddMetaPropertyCustomizationViaMigrationCommand
    {
        public MetaPropertyCustomizationAddition CustomizationAddition { get; set; }
        public AddMetaPropertyCustomizationViaMigrationCommand() { }
        public AddMetaPropertyCustomizationViaMigrationCommand(
            MetaPropertyCustomizationAddition customizationAddition)
        {
            CustomizationAddition = customizationAddition;
        }
    }
}
