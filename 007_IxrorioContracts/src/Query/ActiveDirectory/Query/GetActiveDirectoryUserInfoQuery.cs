/*
 * Request naming an Active Directory user by user name, plus the LDAP path of the domain to
 * search.
 */
namespace Ixrorio.Contracts.Query.ActiveDirectory.Query
{
    public class GetActiveDirectoryUserInfoQuery
    {
        public string ActiveDirectoryUserName { get; set; }

        public string DomainLdapPath { get; set; }
    }
}
