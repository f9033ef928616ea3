/*
 * Parameterless query paired with a result holding a single user count, zero by default.
 */
namespace Ixrorio.Contracts.Query.Security.Hierarchy
{
    public class GetAffectedUsersForHierarchicalSecurityQuery
    {

    }

    public class GetAffectedUsersForHierarchicalSecurityQueryResult
    {
        public int AffectedUserCount { get; set; }
    }
}
