/*
 * Query message carrying one user id; unlike the all-groups query, its setter is public.
 */
using System;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Queries
{
    public class GetSelectedMetaPropertyGroupsForUserQuery
    {
        public Guid UserId { get; set; }

        public GetSelectedMetaPropertyGroupsForUserQuery(Guid userId)
        {
            UserId = userId;
        }
    }
}
