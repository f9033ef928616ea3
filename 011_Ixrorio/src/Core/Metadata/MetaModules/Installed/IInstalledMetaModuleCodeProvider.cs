using System.Collections.Generic;

namespace Ixrorio.Core.Metadata.MetaModules.Installed
{
    /// <summary>
    /// Virtual modules are left out because each is bound to another module that installs for it.
    /// </summary>
    public interface IInstalledMetaModuleCodeProvider
    {
        /// <summary>
        /// Returns all module builders that need to install anything in this plan.
        /// Excluded are virtual modules, cause they are bound to another module.
        /// </summary>
        IEnumerable<string> GetNonVirtualModuleCodes();
    }
}
