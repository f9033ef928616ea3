/*
 * Fills fixed SQL Server templates that use Windows authentication. Instance "SRV\SQL" with
 * catalog "Sales" gives "Data Source=SRV\SQL;Initial Catalog=Sales;Integrated Security=SSPI".
 * Arguments are inserted unquoted, and the one-argument overload leaves out Initial Catalog.
 */
namespace Ixrorio.Core.Bootstrapping
{
    public class TemplatedSqlConnectionStringBuilder : ITemplatedSqlConnectionStringBuilder
    {
        private const string connectionStringTemplate = "Data Source={0};Initial Catalog={1};Integrated Security=SSPI";
        private const string serverConnectionStringTemplate = "Data Source={0};Integrated Security=SSPI";

        public string GetConnectionStringFor(string instanceName, string catalogName)
        {
            return string.Format(connectionStringTemplate, instanceName, catalogName);
        }

        public string GetConnectionStringFor(string instanceName)
        {
            return string.Format(serverConnectionStringTemplate, instanceName);
        }
    }
}
