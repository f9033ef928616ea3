/*
 * Supplies the injection point facility records for the logged-in user. The constructor only
 * captures the collaborators in a deferred factory, so the user id is read and the query runs on
 * the first call to GetInjectionPointFacilityData, not at construction.
 */
using System;
using Meldemex.Core.Queries;
using Ixrorio.Contracts.Domain.InjectionPoint;
using Ixrorio.Contracts.Query.InjectionPoint;
using Ixrorio.Core.Security;

namespace Ixrorio.Core.MatrixGeneration.InjectionPoint
{
    public class InjectionPointFacilityDataProvider : IInjectionPointFacilityDataProvider
    {
        private readonly Lazy<InjectionPointFacilityData[]> _injectionPointFacilityData;

        public InjectionPointFacilityDataProvider(IInjectionPointFacilityQueryProvider injectionPointFacilityQueryProvider, ILoggedInUserProfileIdProvider userProfileIdProvider)
        {
            _injectionPointFacilityData = new Lazy<InjectionPointFacilityData[]>(() => QueryFacilityData(injectionPointFacilityQueryProvider, userProfileIdProvider));
        }

        public InjectionPointFacilityData[] GetInjectionPointFacilityData()
        {
            // Later calls return the same cached array. Lazy's default thread-safe mode also
            // caches an exception thrown by the query and rethrows it on every later call.
            return _injectionPointFacilityData.Value;
        }

        private InjectionPointFacilityData[] QueryFacilityData(IInjectionPointFacilityQueryProvider injectionPointFacilityQueryProvider, ILoggedInUserProfileIdProvider userProfileIdProvider)
        {
            return injectionPointFacilityQueryProvider.GetInjectionPointFacilityData(userProfileIdProvider.UserProfileId);
        }
    }
}
