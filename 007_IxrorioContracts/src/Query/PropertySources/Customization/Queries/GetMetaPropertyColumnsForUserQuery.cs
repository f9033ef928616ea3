/*
 * Query carrying a user id and a layout theme id. The parameterless constructor leaves both at
 * their defaults for setting later, and the other constructor sets only the user id.
 */
using System;
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Contracts.Query.PropertySources.Customization.Queries
{
    public class GetMetaPropertyColumnsForUserQuery
    {
        public GetMetaPropertyColumnsForUserQuery()
        {
        }

        public GetMetaPropertyColumnsForUserQuery(Guid userId)
        {
            UserId = userId;
        }

        public Guid AttributeLayoutThemeId { get; set; }

        public Guid UserId { get; set; }
    }
}
