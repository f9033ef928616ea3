/*
 * Holds a connection config GUID fixed at construction and a connection string that, unlike the
 * other settings classes here, stays publicly settable afterwards.
 */
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container.Scanning;
using System;

namespace Ixrorio.Core.Bootstrapping
{
    [ExcludeFromScan]
    public class AddAppNameConnectionSettingsFromConfig : IConnectionSettingsFromConfig, IConnectionSettings
    {
        public AddAppNameConnectionSettingsFromConfig(Guid connectionGuid, string connectionString)
        {
            ConnectionConfigGuid = connectionGuid;
            ConnectionString = connectionString;
        }

        public Guid ConnectionConfigGuid { get; private set; }
        public string ConnectionString { get; set; }
    }
}
