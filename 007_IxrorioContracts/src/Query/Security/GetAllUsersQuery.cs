/*
 * Pairs a parameterless query with a result whose constructor starts Users as an empty list rather
 * than null.
 */
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.Security
{
    public class GetAllUsersQuery
    {
    }

    public class GetAllUsersQueryResults
    {
        public GetAllUsersQueryResults()
        {
            Users = new List<UserProfileInfo>();
        }
        public IList<UserProfileInfo> Users { get; set; }
    }
}
