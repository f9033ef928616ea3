/*
 * Parameterless query; its type alone identifies the request.
 */
namespace Ixrorio.Contracts.Query.Security.Ldap.Queries
{
    public class GetActiveDirectoryDomainQuery
    {
    }
}
