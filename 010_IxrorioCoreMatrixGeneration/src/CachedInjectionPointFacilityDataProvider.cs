/*
 * Serves injection point facility data through the shared matrix cache, keyed by the provider
 * interface type, and calls the wrapped default provider only through the cache's GetOrAdd
 * factory.
 */
using Ixrorio.Contracts.Domain.InjectionPoint;
using Ixrorio.Core.Matrix;

namespace Ixrorio.Core.MatrixGeneration
{
    public class CachedInjectionPointFacilityDataProvider : IInjectionPointFacilityDataProvider
    {
        private readonly IMatrixCache _matrixCache;
        private readonly IInjectionPointFacilityDataProvider _defaultProvider;

        public CachedInjectionPointFacilityDataProvider(IInjectionPointFacilityDataProvider defaultProvider, IMatrixCache matrixCache)
        {
            _defaultProvider = defaultProvider;
            _matrixCache = matrixCache;
        }

        public InjectionPointFacilityData[] GetInjectionPointFacilityData()
        {
            // Other code using the same key on this cache shares this entry, and the cast expects
            // the stored object to be an InjectionPointFacilityData array.
            return (InjectionPointFacilityData[])_matrixCache.GetOrAdd(typeof(IInjectionPointFacilityDataProvider), o => _defaultProvider.GetInjectionPointFacilityData());
        }
    }
}
