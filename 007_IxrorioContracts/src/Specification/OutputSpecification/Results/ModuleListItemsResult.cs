/*
 * Holds module list items; when IsNull reports the constructor argument as null, Modules is set to
 * an empty array instead.
 */
using Meldemex.Core.Extensions;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Results
{
    public class ModuleListItemsResult
    {
        public ModuleListItemsResult(ModuleListItem[] moduleResults)
        {
            Modules = moduleResults.IsNull() ? new ModuleListItem[0] : moduleResults;
        }

        public ModuleListItem[] Modules { get; private set; }
    }
}
