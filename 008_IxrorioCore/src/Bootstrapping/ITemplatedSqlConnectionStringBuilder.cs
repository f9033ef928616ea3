/*
 * Builds connection strings from an instance name, with or without a catalog name.
 */
namespace Ixrorio.Core.Bootstrapping {
    public interface ITemplatedSqlConnectionStringBuilder {
        string GetConnectionStringFor(string instanceName, string catalogName);
        string GetConnectionStringFor(string instanceName);
    }
}
