/*
 * Wraps a caller-given connection string with Guid.Empty as its config id, so
 * GetConnectionConfigUsing would match only an entry whose UniqueId parses to the empty GUID.
 */
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container.Scanning;
using System;

namespace Ixrorio.Core.Bootstrapping
{
    [ExcludeFromScan]
    public class OverrideConnectionSettingsFromConfig : IConnectionSettingsFromConfig, IConnectionSettings
    {
        public OverrideConnectionSettingsFromConfig(string connectionString)
        {
            ConnectionConfigGuid = Guid.Empty;
            ConnectionString = connectionString;
        }

        public Guid ConnectionConfigGuid { get; private set; }
        public string ConnectionString { get; private set; }
    }
}
