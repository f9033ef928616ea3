/*
 * Asks for injection point facilities for one user, whose id is fixed at construction.
 */
using System;

namespace Ixrorio.Contracts.Query.InjectionPoint
{
    public class InjectionPointFacilityQuery
    {
        public Guid UserId { get; private set; }

        public InjectionPointFacilityQuery(Guid userId)
        {
            UserId = userId;
        }
    }
}
