/*
 * Builds one menu node per continuous-survey-folder specification of a fixed module. It fetches
 * single-facility ContinuousSurveyFolder specifications, groups them by their first facility code,
 * and walks the groups in first-seen order. For each one it yields a node and a child context that
 * carries only that specification. The module is looked up once at construction. The yielded
 * sequence is lazy, so the provider is queried again each time it is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Ixrorio.Contracts.Metadata.MetaModules;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaModules.Installed;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    public class ContinuousFolderMaintenanceMenuNodesStrategy : IMenuNodesStrategy
    {
        private readonly ILocalizedStrings _localizedStrings;
        private readonly IMetaFacilityProvider _metaFacilityProvider;
        private readonly IMenuModelSpecificationProvider _menuModelSpecificationProvider;
        /// <summary>
        /// Holds the module item resolved in the constructor; its Code is the only part Create
        /// reads.
        /// </summary>
        private MetaModulesItem _moduleCode;

        public ContinuousFolderMaintenanceMenuNodesStrategy(ILocalizedStrings localizedStrings,
                                            IMetaFacilityProvider metaFacilityProvider,
                                            IMenuModelSpecificationProvider menuModelSpecificationProvider,
                                            IInstalledMetaModuleProvider installedMetaModuleProvider)
        {
            _localizedStrings = localizedStrings;
            _metaFacilityProvider = metaFacilityProvider;
            _menuModelSpecificationProvider = menuModelSpecificationProvider;
            // Single throws when the installed modules contain no entry with code "ISM", or more
            // than one, so the strategy cannot be constructed in either case.
            _moduleCode = installedMetaModuleProvider.GetModules().Single(x => x.Code == "ISM");
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.DataEntry_ContinuousSurveyFolderMaintenance_FsoFsoi;
        }

        public IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, IMenuNode parentMenuNode = null)
        {
            // Three class types are requested, but the Where keeps only single-facility
            // ContinuousSurveyFolder specifications. The first ToArray takes a snapshot before
            // filtering.
            var specs = _menuModelSpecificationProvider
                .GetSpecifications(new ModuleCode(_moduleCode.Code), OutputClassType.ContinuousSurveyFolder | OutputClassType.SpreadsheetDataview | OutputClassType.MapDataview, OutputMedium.RootAndDetail)
                .ToArray()
                .Where(x => x.FacilitySpecificOutputTypeMode == FacilitySpecificOutputTypeMode.SingleFacilityType &&
                            x.OutputClassType == OutputClassType.ContinuousSurveyFolder)
                .ToArray();

            // Each specification is keyed by FacilityCodes[0], so every kept specification must
            // have at least one facility code. Specifications that share that first code end up in
            // one group.
            var groupByFsoId = GetDictionaryOf<FacilityCode, MenuModelSpecification>(specs, x => x.FacilityCodes[0]);
            var facilityCodes = specs.Select(x => x.FacilityCodes[0]).Distinct().ToArray();
            // Node ids and child contexts take the parent's module code, not the fixed module used
            // to fetch specifications.
            var moduleCode = parentContext.ModuleCode;
            foreach (var facilityCode in facilityCodes)
            {
                foreach (var spec in groupByFsoId[facilityCode])
                {
                    // A group name containing "Facility Level Overrides" is replaced by the
                    // facility's name and the localized suffix. For example, facility name "Pump
                    // A" and suffix "overrides" give "Pump A overrides". Other names pass through
                    // unchanged.
                    var groupName = spec.GroupName.Contains("Facility Level Overrides")
                                           ? "{0} {1}".FormatWith(_metaFacilityProvider.GetFacilityAttribute<string>(facilityCode, x => x.Name), _localizedStrings["facility_level_overrides"])
                                           : spec.GroupName;

                    var menuNode = new MenuNode(new MenuNodeId(node.MenuNodeLevel, moduleCode, spec.FsoId, spec.FsoiId, facilityCode), groupName);
                    // Each child context wraps just this one specification, so strategies further
                    // down see a single-item list.
                    yield return new MenuModelConfigCreateResult(menuNode, new MenuModelCreateContext(moduleCode, facilityCode, spec.FsoId, spec.FsoiId, spec.WrapInEnumerable()));
                }
            }
        }

        /// <summary>
        /// Builds a dictionary from each distinct selector value to the items that share it. Keys
        /// are compared as boxed objects and cast to tKey, so the cast throws if the selector
        /// returns another type. Every key rescans all items, which costs keys × items comparisons.
        /// </summary>
        private Dictionary<tKey, IEnumerable<tValue>> GetDictionaryOf<tKey, tValue>(IEnumerable<tValue> items, Func<tValue, object> selector)
        {
            var result = new Dictionary<tKey, IEnumerable<tValue>>();
            foreach (var key in items.Select(selector).Distinct())
            {
                result.Add((tKey)key, items.Where(x => selector(x).Equals((tKey)key)).ToArray());
            }

            return result;
        }
    }
}
