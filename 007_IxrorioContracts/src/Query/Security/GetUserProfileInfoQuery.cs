/*
 * Query by user id, and a result wrapping one user profile, which stays null until assigned.
 */
using System;

namespace Ixrorio.Contracts.Query.Security
{
    public class GetUserProfileInfoQuery
    {
        public GetUserProfileInfoQuery()
        {
        }
        public Guid UserId { get; set; }
    }

    public class GetUserProfileInfoQueryResult
    {
        public UserProfileInfo UserProfile { get; set; }
    }
}
