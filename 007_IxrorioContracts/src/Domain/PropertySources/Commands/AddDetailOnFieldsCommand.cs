/*
 * Command pairing one customization addition with a property name.
 */
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Contracts.Domain.PropertySources.Commands
{
    public class AddDetailOnFieldsCommand
    {
        public MetaPropertyCustomizationAddition Edit { get; set; }

        public string PropertyName { get; set; }
    }
}
