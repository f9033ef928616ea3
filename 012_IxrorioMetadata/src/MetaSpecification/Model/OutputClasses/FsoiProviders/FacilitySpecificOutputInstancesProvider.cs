/*
 * Combines instances for one output from the code, installed and additions sources, then applies
 * stored filter overrides and caches the resulting array under the output id. Only GetFor with an
 * output object fills the cache. GetFor by Guid and GetFsoi only search arrays cached by earlier
 * calls, so for an output not yet requested they return an empty array or null. An override
 * changes the instance object itself by replacing its Filter with the cleaned result and setting
 * IsFilterOverride.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.ThemeContentCleanup;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    [ExcludeFromScan]
    public class FacilitySpecificOutputInstancesProvider : IFacilitySpecificOutputInstancesProvider
    {
        private readonly IInstalledFacilitySpecificOutputInstancesProvider _installedFacilitySpecificOutputInstancesProvider;
        private readonly IAdditionsFacilitySpecificOutputInstancesProvider _additionsFacilitySpecificOutputInstancesProvider;
        private readonly IOverridesFacilitySpecificOutputInstancesProvider _overridesFacilitySpecificOutputInstancesProvider;
        private readonly ICodeFacilitySpecificOutputInstancesProvider _codeFacilitySpecificOutputInstancesProvider;
        private readonly ILoadTimeThemeCleaner _loadTimeThemeCleaner;
        /// <summary>
        /// Holds one merged array per output id; entries are only added and never removed.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, IFacilitySpecificOutputInstance[]> _indexByFsoId = new ConcurrentDictionary<Guid, IFacilitySpecificOutputInstance[]>();

        public FacilitySpecificOutputInstancesProvider(IInstalledFacilitySpecificOutputInstancesProvider installedFacilitySpecificOutputInstancesProvider, IAdditionsFacilitySpecificOutputInstancesProvider additionsFacilitySpecificOutputInstancesProvider, IOverridesFacilitySpecificOutputInstancesProvider overridesFacilitySpecificOutputInstancesProvider, ICodeFacilitySpecificOutputInstancesProvider codeFacilitySpecificOutputInstancesProvider, ILoadTimeThemeCleaner loadTimeThemeCleaner)
        {
            _installedFacilitySpecificOutputInstancesProvider = installedFacilitySpecificOutputInstancesProvider;
            _additionsFacilitySpecificOutputInstancesProvider = additionsFacilitySpecificOutputInstancesProvider;
            _overridesFacilitySpecificOutputInstancesProvider = overridesFacilitySpecificOutputInstancesProvider;
            _codeFacilitySpecificOutputInstancesProvider = codeFacilitySpecificOutputInstancesProvider;
            _loadTimeThemeCleaner = loadTimeThemeCleaner;
        }

        public IEnumerable<IFacilitySpecificOutputInstance> GetFor(Guid fso)
        {
            // Scans every cached entry instead of looking up the key, and yields an empty array
            // when that output has not been loaded yet.
            return _indexByFsoId.Where(x => x.Key == fso).SelectMany(x => x.Value).ToArray();
        }

        public IEnumerable<IFacilitySpecificOutputInstance> GetFor(IFacilitySpecificOutput fso)
        {
            // GetOrAdd can run its factory more than once under concurrent first calls for the
            // same id; only one array is stored, but overrides may be applied to instances from
            // both runs.
            return _indexByFsoId.GetOrAdd(fso.Id, x => GetInternal(fso));
        }

        public IFacilitySpecificOutputInstance GetFsoi(Guid fsoiId)
        {
            // SingleOrDefault throws if two cached outputs both contain this instance id; with no
            // match, the default pair has a null Value, which leads to the null return.
            var fsois = _indexByFsoId.SingleOrDefault(x => x.Value.Any(y => y.Id == fsoiId)).Value;
            if (fsois != null && fsois.Any())
            {
                // Throws if the id appears twice within the same output's array.
                return fsois.Single(y => y.Id == fsoiId);
            }
            
            return null;
        }

        private IFacilitySpecificOutputInstance[] GetInternal(IFacilitySpecificOutput fso)
        {
            // Order is code instances first, then installed, then additions; ToArray fixes the set
            // so that the loop and the cache see the same objects.
            var fsois = _codeFacilitySpecificOutputInstancesProvider
                .GetFor(fso)
                .Concat(_installedFacilitySpecificOutputInstancesProvider.GetFor(fso))
                .Concat(_additionsFacilitySpecificOutputInstancesProvider.GetFor(fso))
                .ToArray();

            foreach (var fsoi in fsois)
            {
                // A null result means no override is stored for this instance, and its existing
                // filter stays unchanged.
                var filters = _overridesFacilitySpecificOutputInstancesProvider.GetOverride(fsoi.Id);
                if (filters != null)
                {
                    fsoi.Filter = _loadTimeThemeCleaner.CleanupFilters(filters);
                    fsoi.IsFilterOverride = true;
                }
            }

            return fsois;
        }
    }
}
