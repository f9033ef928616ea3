/*
 * Parameterless query whose result holds a single integer user count.
 */
namespace Ixrorio.Contracts.Query.Security.Information
{
    public class GetNumberOfUsersQuery
    {
    }

    public class GetNumberOfUsersQueryResult
    {
        public int NumberOfUsers { get; set; }
    }
}
