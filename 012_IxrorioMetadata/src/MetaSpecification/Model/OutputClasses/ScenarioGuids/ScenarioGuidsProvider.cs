/*
 * Builds a lazily created index of scenario records, each carrying output identifiers, from
 * installed entries and from facility-specific output additions, then answers lookups against it.
 * The index buckets each scenario by output class type, medium, type mode, mini-grid parent key
 * and every facility code token. GetMatch intersects the buckets for its inputs, while
 * GetAllScenarioWithGuids flattens the medium buckets. The index is built on first use and shared
 * by both lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaFacilities;
using Ixrorio.Metadata.MetaSpecification;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ScenarioGuids
{
    [ExcludeFromScan]
    public partial class ScenarioGuidsProvider : IScenarioGuidsProvider
    {
        /// <summary>
        /// Source of the addition records that InitializeAdditions turns into scenarios.
        /// </summary>
        private readonly IFacilitySpecificOutputAdditionProvider _facilitySpecificOutputAdditionProvider;
        private readonly IMetaFacilityProvider _metaFacilityProvider;

        private readonly Lazy<Index> _index;

        public ScenarioGuidsProvider(
            IFacilitySpecificOutputAdditionProvider facilitySpecificOutputAdditionProvider,
            IMetaFacilityProvider metaFacilityProvider)
        {
            _facilitySpecificOutputAdditionProvider = facilitySpecificOutputAdditionProvider;
            _metaFacilityProvider = metaFacilityProvider;
            // Lazy defers the index build until the first lookup, and its default mode runs
            // Initialize only once even under concurrent first access.
            _index = new Lazy<Index>(Initialize);
        }

        public IEnumerable<ScenarioWithGuid> GetAllScenarioWithGuids()
        {
            // Every scenario is added under exactly one medium key during the build, so flattening
            // the medium buckets yields each indexed entry once per time it was added.
            return
                _index.Value.ByOutputMedium.Keys.SelectMany((x =>
                {
                    return _index.Value.ByOutputMedium[x];
                }));
        }

        /// <summary>
        /// Finds the one scenario in every index bucket for the given keys. Returns null when zero
        /// or more than one remain. A null parent key is looked up
        /// under the same sentinel used at build time.
        /// </summary>
        public ScenarioWithGuid GetMatch(OutputClassType outputClassType, OutputMedium outputMedium, FacilitySpecificOutputTypeMode facilitySpecificOutputTypeMode, MetaParentKey miniGridMetaParentKey, IEnumerable<FacilityCode> facilityCodes)
        {
            // Copying the bucket into a new set keeps the IntersectWith calls below from mutating
            // the shared index.
            var index = new HashSet<ScenarioWithGuid>(_index.Value.ByOutputClassType[outputClassType]);
            index.IntersectWith(_index.Value.ByOutputMedium[outputMedium]);
            index.IntersectWith(_index.Value.ByFacilitySpecificOutputTypeMode[facilitySpecificOutputTypeMode]);
            index.IntersectWith(_index.Value.ByMiniGridMetaParentKey[miniGridMetaParentKey ?? NullMiniGridMetaParentKey]);
            // For listed modes the facility-code filter is skipped entirely, so the result depends
            // only on the four other keys.
            if (!ModesToIgnoreFacilityCodes.Contains(facilitySpecificOutputTypeMode))
            {
                // Each code narrows the set further, and an empty sequence leaves it unchanged.
                // For example, if the set is {s1, s2} and code A's bucket holds {s2, s3}, only s2
                // remains.
                foreach(var facilityCode in facilityCodes)
                {
                    index.IntersectWith(_index.Value.ByFacilityCode[facilityCode.Token]);
                }
            }
            // Single cannot throw here because the count was just checked to be one.
            return index.Count == 1 ? index.Single() : default(ScenarioWithGuid);
        }

        private Index Initialize()
        {
            var list = new List<ScenarioWithGuid>();
            // Installed entries are gathered first, then additions, and all of them go into one
            // list before any indexing.
            InitializeInstalled(list);
            InitializeAdditions(list);
            var result = new Index();
            foreach (var item in list)
            {
                result.ByOutputClassType.Add(item.OutputClassType, item);
                result.ByOutputMedium.Add(item.Medium, item);
                result.ByFacilitySpecificOutputTypeMode.Add(item.FacilityTypesListDescription, item);
                // Scenarios without a parent key are stored under the sentinel so that GetMatch
                // can reach them with the same substitution.
                result.ByMiniGridMetaParentKey.Add(item.MiniGridMetaParentKey ?? NullMiniGridMetaParentKey, item);
                foreach(var fc in item.FacilityCodes)
                {
                    // Facility codes are keyed by Token, which matches how GetMatch looks them up.
                    result.ByFacilityCode.Add(fc.Token, item);
                }
            }
            return result;
        }

        private void InitializeAdditions(List<ScenarioWithGuid> scenarioWithGuids)
        {
            foreach(var addition in _facilitySpecificOutputAdditionProvider.GetAdditions())
            {
                MetaParentKey miniGridMetaParentKey = null;
                // Only these output class types get a parent key. Every other type keeps null and
                // lands in the sentinel bucket.
                switch(addition.OutputClassType)
                {
                    case OutputClassType.SchedulingTypesFacilityLevelOverrides:
                        miniGridMetaParentKey = Wkmk.SchedulingFacilityTypeFacilityLevelOverride.AsMetaParentKey();
                        break;
                    case OutputClassType.InspectionToMaintenanceLinks:
                    case OutputClassType.MaintenanceToInspectionLinks:
                        miniGridMetaParentKey = Wkmk.FacilityInspection_FacilityMaintenance.AsMetaParentKey();
                        break;
                }
                // Identifiers are stored as their ToString text, and the facility codes are
                // converted lazily by Select.
                scenarioWithGuids.Add(new ScenarioWithGuid
                {
                    FacilityCodes = addition.FacilityCodes.Select((x=>x.ToCode())),
                    FacilityTypesListDescription = addition.FacilitySpecificOutputTypeMode,
                    FsoGuid = addition.FacilitySpecificOutputId.ToString(),
                    FsoiGuid = addition.FacilitySpecificOutputInstanceId.ToString(),
                    Medium = addition.OutputMedium,
                    OutputClassType = addition.OutputClassType,
                    MiniGridMetaParentKey = miniGridMetaParentKey
                });
            }
        }
    }
}
