/*
 * Carries an optional user id that is fixed at construction; null is accepted and kept.
 */
using System;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Queries
{
    public class GetModuleListItemsForUserQuery
    {
        public GetModuleListItemsForUserQuery(Guid? userId)
        {
            UserId = userId;
        }

        public Guid? UserId { get; private set; }
    }
}
