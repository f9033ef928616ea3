/*
 * Supplies ModuleData for module additions as an enumerable.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Query.PropertySources.Results;

namespace Ixrorio.Metadata.MetaModules.Additions
{
    public interface IAdditionsMetaModuleProvider
    {
        IEnumerable<ModuleData> GetModulesData();
    }
}
