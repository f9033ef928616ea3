/*
 * Declares one call that builds a string from a ModuleCode.
 */
using Ixrorio.Contracts.Metadata.MetaModules;

namespace Ixrorio.Metadata.Security.Menu.MenuNameStrategies
{
    public interface IInstalledModulesMenuNameStrategy
    {
        string Create(ModuleCode moduleCode);
    }
}
