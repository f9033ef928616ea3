/*
 * Builds settings from a config entry: the GUID comes from UniqueId, and the connection string
 * comes from Primary, unprotected with machine scope when possible.
 */
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Cryptography;
using System;
using System.Security.Cryptography;

namespace Ixrorio.Core.Bootstrapping
{
    [ExcludeFromScan]
    public class ConnectionSettingsFromConfig : IConnectionSettingsFromConfig, IConnectionSettings
    {
        public ConnectionSettingsFromConfig(DbConnectionsItem activeConnectionConfig, IAiProtectedData aiProtectedData)
        {
            // Throws if UniqueId is missing or is not a GUID.
            ConnectionConfigGuid = Guid.Parse(activeConnectionConfig.UniqueId);
            string connectionString = activeConnectionConfig.Primary;
            // When TryUnprotect reports failure the stored value is used as is, so entries in
            // plain text work too.
            connectionString = aiProtectedData.TryUnprotect(connectionString, DataProtectionScope.LocalMachine, out string unprotectedConnectionString)
                ? unprotectedConnectionString
                : connectionString;
            ConnectionString = connectionString;
        }

        public Guid ConnectionConfigGuid { get; private set; }
        public string ConnectionString { get; private set; }
    }
}
