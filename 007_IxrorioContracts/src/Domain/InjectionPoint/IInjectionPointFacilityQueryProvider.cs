/*
 * Returns injection point facility data as an array for one user profile id.
 */
using System;

namespace Ixrorio.Contracts.Domain.InjectionPoint
{
    public interface IInjectionPointFacilityQueryProvider
    {
        InjectionPointFacilityData[] GetInjectionPointFacilityData(Guid userProfileId);
    }
}
