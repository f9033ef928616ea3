/*
 * Builds data-entry menu nodes for single-facility outputs of the parent's module, leaving out
 * continuous survey folders. It fetches and filters specifications, groups them by their first
 * facility code, and yields one node per specification with a child context holding only that
 * specification. Enumeration is lazy, so the specification query runs when the caller iterates,
 * and again on each further iteration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Meldemex.Core.Localization;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaFacilities;

namespace Ixrorio.Metadata.Security.Menu.MenuNodeStrategies
{
    public class FacilityDataEntryFsoMenuNodeStrategy : IMenuNodesStrategy
    {
        private readonly ILocalizedStrings _localizedStrings;
        private readonly IMetaFacilityProvider _metaFacilityProvider;
        private readonly IMenuModelSpecificationProvider _menuModelSpecificationProvider;

        public FacilityDataEntryFsoMenuNodeStrategy(ILocalizedStrings localizedStrings,
                                            IMetaFacilityProvider metaFacilityProvider,
                                            IMenuModelSpecificationProvider menuModelSpecificationProvider)
        {
            _localizedStrings = localizedStrings;
            _metaFacilityProvider = metaFacilityProvider;
            _menuModelSpecificationProvider = menuModelSpecificationProvider;
        }

        public bool CanHandle(MenuNodeLevel menuNodeLevel)
        {
            return menuNodeLevel == MenuNodeLevel.DataEntry_EditModuleData_FsoFsoi;
        }

        public IEnumerable<MenuModelConfigCreateResult> Create(IMenuHierarchyNode node, IMenuModelCreateContext parentContext, IMenuNode parentMenuNode = null)
        {
            // The module comes from the parent context. The Where excludes ContinuousSurveyFolder,
            // which leaves those specifications to the folder-maintenance level.
            var specs = _menuModelSpecificationProvider
                .GetSpecifications(parentContext.ModuleCode, OutputClassType.ContinuousSurveyFolder | OutputClassType.SpreadsheetDataview | OutputClassType.MapDataview, OutputMedium.RootAndDetail)
                .ToArray()
                .Where(x => x.FacilitySpecificOutputTypeMode == FacilitySpecificOutputTypeMode.SingleFacilityType && 
                            x.OutputClassType != OutputClassType.ContinuousSurveyFolder)
                .ToArray();

            // FacilityCodes[0] must exist for every kept specification. The grouping and the
            // distinct code list use the same selector, so every code found in facilityCodes is a
            // key in groupByFsoId.
            var groupByFsoId = GetDictionaryOf<FacilityCode, MenuModelSpecification>(specs, x => x.FacilityCodes[0]);
            var facilityCodes = specs.Select(x => x.FacilityCodes[0]).Distinct().ToArray();
            var moduleCode = parentContext.ModuleCode;
            // Codes are visited in the order they first appear in the specifications, so nodes for
            // one facility come out together.
            foreach (var facilityCode in facilityCodes)
            {
                foreach (var spec in groupByFsoId[facilityCode])
                {
                    // Override groups are renamed to the facility's name followed by the localized
                    // suffix; all other group names are kept as given.
                    var groupName = spec.GroupName.Contains("Facility Level Overrides")
                                           ? "{0} {1}".FormatWith(_metaFacilityProvider.GetFacilityAttribute<string>(facilityCode, x => x.Name), _localizedStrings["facility_level_overrides"])
                                           : spec.GroupName;

                    // The node id combines level, module, output, instance and facility, which
                    // tells apart specifications that share a facility.
                    var menuNode = new MenuNode(new MenuNodeId(node.MenuNodeLevel, moduleCode, spec.FsoId, spec.FsoiId, facilityCode), groupName);
                    yield return new MenuModelConfigCreateResult(menuNode, new MenuModelCreateContext(moduleCode, facilityCode, spec.FsoId, spec.FsoiId, spec.WrapInEnumerable()));
                }
            }
        }

        /// <summary>
        /// Builds a dictionary from each distinct selector value to its matching items. Keys are
        /// compared as objects and cast to tKey, and each key triggers a full pass over the items.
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
