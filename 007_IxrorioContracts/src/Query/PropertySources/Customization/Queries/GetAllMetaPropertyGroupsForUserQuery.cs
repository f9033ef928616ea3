/*
 * Query message whose only data is a user id, set once in the constructor and read-only
 * afterwards.
 */
using System;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Queries
{
    public class GetAllMetaPropertyGroupsForUserQuery
    {
        public Guid UserId { get; private set; }
        
        public GetAllMetaPropertyGroupsForUserQuery(Guid userId)
        {
            UserId = userId;
        }
    }
}
