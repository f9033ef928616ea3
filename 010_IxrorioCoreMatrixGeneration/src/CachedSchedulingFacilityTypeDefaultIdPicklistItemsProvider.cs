/*
 * Decorates another scheduling facility type default id picklist provider so its items are read
 * through the shared matrix cache. The wrapped provider is called only from the GetOrAdd factory,
 * keyed by the provider interface type.
 */
using System.Collections.Generic;
using Ixrorio.Core.MatrixGeneration.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.PickLists;

namespace Ixrorio.Core.MatrixGeneration
{
    public class CachedSchedulingFacilityTypeDefaultIdPicklistItemsProvider : ISchedulingFacilityTypeDefaultIdPicklistItemsProvider
    {
        private readonly IMatrixCache _matrixCache;
        private readonly ISchedulingFacilityTypeDefaultIdPicklistItemsProvider _defaultProvider;

        public CachedSchedulingFacilityTypeDefaultIdPicklistItemsProvider(ISchedulingFacilityTypeDefaultIdPicklistItemsProvider defaultProvider, IMatrixCache matrixCache)
        {
            _defaultProvider = defaultProvider;
            _matrixCache = matrixCache;
        }

        public IEnumerable<PickListItem> GetSchedulingFacilityTypeDefaultIdPicklistItems()
        {
            // The cached object is returned as stored and cast, so every caller sharing this cache
            // entry gets the same enumerable instance.
            return (IEnumerable<PickListItem>)_matrixCache.GetOrAdd(typeof(ISchedulingFacilityTypeDefaultIdPicklistItemsProvider), o => _defaultProvider.GetSchedulingFacilityTypeDefaultIdPicklistItems());
        }
    }
}
