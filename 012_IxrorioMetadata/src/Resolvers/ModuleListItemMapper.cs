/*
 * Produces the list of modules, each with its name, color and flags, plus the facilities whose
 * Parent attribute equals the module's code. MapListItems takes the codes from one module provider
 * and maps each in turn. Each module creates its own providers from the factories. The facility
 * scan is repeated for every module, so all facility codes are checked against each module.
 */
using System.Linq;
using Meldemex.Core.Container;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaModules;

namespace Ixrorio.Metadata.Resolvers
{
    internal class ModuleListItemMapper : IModuleListItemMapper
    {
        private readonly IFacilityCodeToFacilityListItemMapper _mapper;
        private readonly IFactory<IMetaModuleProvider> _metaModuleProviderFactory;
        private readonly IFactory<IMetaFacilityProvider> _metaFacilityProviderFactory;

        public ModuleListItemMapper(IFacilityCodeToFacilityListItemMapper mapper,
                                    IFactory<IMetaModuleProvider> metaModuleProviderFactory,
                                    IFactory<IMetaFacilityProvider> metaFacilityProviderFactory)
        {
            _mapper = mapper;
            _metaModuleProviderFactory = metaModuleProviderFactory;
            _metaFacilityProviderFactory = metaFacilityProviderFactory;
        }

        public ModuleListItem[] MapListItems()
        {
            var codes = _metaModuleProviderFactory.Create().GetModuleCodes();
            // The array keeps the order of GetModuleCodes, with one item per code.
            var result = codes.Select(MapModuleListItem).ToArray();
            return result;
        }

        private ModuleListItem MapModuleListItem(Contracts.Metadata.MetaModules.ModuleCode moduleCode)
        {
            var metaModuleProvider = _metaModuleProviderFactory.Create();
            var item = new ModuleListItem();
            item.Acronym = moduleCode.Code;
            item.IsUserDefined = metaModuleProvider.IsUserDefined(moduleCode);
            item.Name = metaModuleProvider.GetModuleAttribute<string>(moduleCode, mmi => mmi.Name);
            item.ModuleCode = moduleCode;
            item.Color = metaModuleProvider.GetModuleAttribute<string>(moduleCode, mmi => mmi.Color);
            // A missing IsVirtual value counts as false.
            item.IsVirtual = metaModuleProvider.GetModuleAttribute<bool?>(moduleCode, mmi => mmi.IsVirtual).GetValueOrDefault(false);
            // A facility is included when ModuleHasFacility matches it, and each match is turned
            // into a list item by the injected facility mapper.
            item.FacilityCodes = _metaFacilityProviderFactory.Create().GetFacilityCodes().Where(fc => ModuleHasFacility(fc, moduleCode)).Select(x => _mapper.Map(x)).ToArray();
            return item;
        }

        private bool ModuleHasFacility(Core.Primitives.FacilityCode fc, Contracts.Metadata.MetaModules.ModuleCode source)
        {
            // This is plain string equality, so the match is case-sensitive. A Parent that differs
            // from the module code in any character leaves the facility out of this module.
            return _metaFacilityProviderFactory.Create().GetFacilityAttribute<string>(fc, x => x.Parent) == source.Code;
        }
    }
}
