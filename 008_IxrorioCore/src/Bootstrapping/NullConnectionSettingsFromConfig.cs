/*
 * Settings with no real connection: Guid.Empty as the config id and a fixed text naming this class
 * where a connection string would be, both read-only after construction.
 */
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container.Scanning;
using System;

namespace Ixrorio.Core.Bootstrapping
{
    [ExcludeFromScan]
    public class NullConnectionSettingsFromConfig : IConnectionSettingsFromConfig, IConnectionSettings
    {
        public NullConnectionSettingsFromConfig()
        {
            ConnectionConfigGuid = Guid.Empty;
            ConnectionString = "Class: NullConnectionSettingsFromConfig - Connection N/A";
        }

        public Guid ConnectionConfigGuid { get; private set; }
        public string ConnectionString { get; private set; }
    }
}
