/*
 * Looks up entries from the connection settings file, and every lookup calls Read on the
 * reader-writer again.
 */
using System;
using System.Linq;

namespace Ixrorio.Core.Bootstrapping
{
    public class ConnectionFromConfigResolver : IConnectionFromConfigResolver
    {
        private readonly IDbConnectionsReaderAndWriter _dbConnectionsReaderAndWriter;

        public ConnectionFromConfigResolver(IDbConnectionsReaderAndWriter dbConnectionsReaderAndWriter)
        {
            _dbConnectionsReaderAndWriter = dbConnectionsReaderAndWriter;
        }

        public DbConnectionsItem GetConnectionConfigUsing(IConnectionSettingsFromConfig connectionFromConfig)
        {
            Guid guid = connectionFromConfig.ConnectionConfigGuid;
            DbConnectionsItem[] connectionsFromConfigFile = GetConnectionsFromConfigFile();
            // Guid.Parse runs on each UniqueId until one matches, so a missing or malformed id
            // before the match throws. No match, or no items, gives null.
            return connectionsFromConfigFile?.FirstOrDefault(x => Guid.Parse(x.UniqueId) == guid);
        }

        public DbConnectionsItem GetActiveConnectionFromConfigFile()
        {
            DbConnectionsItem[] connectionsFromConfigFile = GetConnectionsFromConfigFile();
            // When several entries are marked Selected, the first in file order wins.
            return connectionsFromConfigFile?.FirstOrDefault(x => x.Selected);
        }

        public DbConnectionsItem[] GetConnectionsFromConfigFile()
        {
            return _dbConnectionsReaderAndWriter.Read().Items;
        }
    }
}
