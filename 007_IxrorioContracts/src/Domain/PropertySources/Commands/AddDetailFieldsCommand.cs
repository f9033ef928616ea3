/*
 * Command carrying an array of customization additions.
 */
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Contracts.Domain.PropertySources.Commands
{
    public class AddDetailFieldsCommand
    {
        public MetaPropertyCustomizationAddition[] CustomizationAdditions { get; set; }        
    }
}
