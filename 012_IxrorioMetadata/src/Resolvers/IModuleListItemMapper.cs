/*
 * Produces an array of module list items from a call that takes no inputs.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.Resolvers
{
    public interface IModuleListItemMapper
    {
        ModuleListItem[] MapListItems();
    }
}
