/*
 * Bundles any number of privilege checks into one query; calling the constructor with no arguments
 * stores an empty array.
 */
namespace Ixrorio.Contracts.Query.DatabaseInfo.Queries
{
    public class CheckSqlServerPrivilegesQuery
    {
        public CheckSqlServerPrivilegesQuery(params CheckSqlServerPrivileges[] privs)
        {
            Privileges = privs;
        }

        public CheckSqlServerPrivileges[] Privileges { get; private set; }
    }
}
