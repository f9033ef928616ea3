/*
 * Serves installed module metadata by leaving storage and caching to the injected data loader and
 * turning items into ModuleData through a mapper factory. Initialize warms the loader's cache.
 * GetModules returns the loader's filtered set, and GetAllModules returns its full set.
 */
namespace Ixrorio.Metadata.MetaModules.Installed
{
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using Meldemex.Core.Container;
    using Meldemex.Core.Container.Scanning;
    using Meldemex.Core.Data;
    using Meldemex.Core.Queries;
    using Contracts.Query.PropertySources.Results;
    using Installed;
    using MetaFacilities.Additions;

    /// <summary>
    /// Provides a list of MetaModulesItems
    /// </summary>
    [ExcludeFromScan]
    public class InstalledMetaModuleProvider : IInstalledMetaModuleProvider, Ixrorio.Core.Metadata.MetaModules.Installed.IInstalledMetaModuleCodeProvider
    {
        private readonly IInstalledMetaModulesItemDataLoader dataLoader;
        private readonly IFactory<IMetaModuleInfoToModuleDataMapper> _mapper;

        public InstalledMetaModuleProvider(
            IInstalledMetaModulesItemDataLoader dataLoader,
            IFactory<IMetaModuleInfoToModuleDataMapper> mapper)
        {
            this.dataLoader = dataLoader;
            _mapper = mapper;
        }

        public void Initialize()
        {
            this.dataLoader.Initialize();
        }

        public IEnumerable<MetaModulesItem> GetModules()
        {
            return this.dataLoader.GetMetaModulesItems();
        }

        public IEnumerable<MetaModulesItem> GetAllModules()
        {
            return this.dataLoader.GetAllMetaModulesItems();
        }

        public IEnumerable<ModuleData> GetModulesData()
        {
            // ToArray fixes the mapped objects in place, so the IsInstalled flags set below stay
            // on the instances that are returned; a lazy query would map again on each enumeration
            // and hand back new objects without the flag. The test IsVirtual != true also keeps
            // items whose flag is null.
            var returnValue = GetModules().Where(x => x.IsVirtual != true).Select(Map).ToArray();

            foreach (var each in returnValue)
            {
                each.IsInstalled = true;
            }
            
            return returnValue;
        }

        public IEnumerable<string> GetNonVirtualModuleCodes()
        {
            // This reads the full set rather than the filtered one, so with the loader's table it
            // yields ten codes (every entry except the virtual SYS), where GetModulesData yields
            // six.
            return this.dataLoader.GetAllMetaModulesItems().Where(x => x.IsVirtual != true).Select(x => x.Code);
        }

        private ModuleData Map(MetaModulesItem metaModulesItem)
        {
            // Each item mapped gets a new mapper from the factory.
            return _mapper.Create().Map(metaModulesItem);
        }
    }
}
