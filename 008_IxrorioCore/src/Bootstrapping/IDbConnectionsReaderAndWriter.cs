/*
 * Reads and writes the DbConnections object, and locates, checks or upgrades its backing file;
 * TryGet returns success plus an out path.
 */
namespace Ixrorio.Core.Bootstrapping {
    public interface IDbConnectionsReaderAndWriter {
        DbConnections Read();
        void Write(DbConnections dbConnections);
        bool TryGetDbConnectionsFilePath(out string path);
        string GetDbConnectionsFilePath();
        bool DbConnectionsFileExists();
        void UpgradeDbConnectionsFile();
    }
}
