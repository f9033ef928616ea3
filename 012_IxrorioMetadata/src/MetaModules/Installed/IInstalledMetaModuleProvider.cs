/*
 * Serves installed module metadata as modules, all modules and ModuleData, with its own Initialize
 * step.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Query.PropertySources.Results;


namespace Ixrorio.Metadata.MetaModules.Installed
{
    public interface IInstalledMetaModuleProvider
    {
        void Initialize();
        IEnumerable<MetaModulesItem> GetModules();
        IEnumerable<MetaModulesItem> GetAllModules();
        IEnumerable<ModuleData> GetModulesData();
    }
}
