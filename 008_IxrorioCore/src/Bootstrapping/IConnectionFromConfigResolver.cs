/*
 * Produces connection entries from configuration: one built from given settings, the active one,
 * or the full array.
 */
using Meldemex.Core.Bootstrap;

namespace Ixrorio.Core.Bootstrapping {
    public interface IConnectionFromConfigResolver {
        DbConnectionsItem GetConnectionConfigUsing(IConnectionSettingsFromConfig connectionSettings);

        DbConnectionsItem GetActiveConnectionFromConfigFile();

        DbConnectionsItem[] GetConnectionsFromConfigFile();
    }
}
