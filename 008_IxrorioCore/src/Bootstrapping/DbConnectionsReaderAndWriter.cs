/*
 * Reads and writes the connection list as XML with XmlSerializer, resolving the file location on
 * every call through the path resolver. Read and Write both go through GetPath, so each throws
 * when the file is in neither searched folder. Write updates whichever copy the resolver picks
 * rather than creating a new one. The remaining members pass straight through to the resolver.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Ixrorio.Core.Bootstrapping
{
    public class DbConnectionsReaderAndWriter : IDbConnectionsReaderAndWriter
    {
        private readonly IConnectionSettingsFilePathResolver _connectionSettingsFilePathResolver;

        public DbConnectionsReaderAndWriter(IConnectionSettingsFilePathResolver connectionSettingsFilePathResolver)
        {
            _connectionSettingsFilePathResolver = connectionSettingsFilePathResolver;
        }

        public DbConnections Read()
        {
            // Throws IxrorioException when the file is in neither location.
            var dbConnectionsFilePath = _connectionSettingsFilePathResolver.GetPath();

            using (var xmlTextReader = new XmlTextReader(dbConnectionsFilePath))
            {
                // Clearing the resolver stops the reader from fetching external DTDs or entities
                // that the file refers to.
                xmlTextReader.XmlResolver = null;
                var xmlSerializer = new XmlSerializer(typeof(DbConnections));
                return (DbConnections)xmlSerializer.Deserialize(xmlTextReader);
            }
        }

        public void Write(DbConnections dbConnections)
        {
            var dbConnectionsFilePath = _connectionSettingsFilePathResolver.GetPath();

            var xmlSerializer = new XmlSerializer(typeof(DbConnections));
            // Output is indented with each attribute on its own line, since every item field is
            // written as an attribute.
            var xmlWriterSettings = new XmlWriterSettings { Indent = true, NewLineOnAttributes = true };
            using (XmlWriter xmlWriter = XmlWriter.Create(dbConnectionsFilePath, xmlWriterSettings))
            {
                xmlSerializer.Serialize(xmlWriter, dbConnections);
            }
        }

        public bool TryGetDbConnectionsFilePath(out string path)
        {
            bool result = _connectionSettingsFilePathResolver.TryGetPath(out path);
            return result;
        }

        public string GetDbConnectionsFilePath()
        {
            return _connectionSettingsFilePathResolver.GetPath();
        }

        public bool DbConnectionsFileExists()
        {
            return _connectionSettingsFilePathResolver.Exists();
        }

        /// <summary>
        /// Can place a file in the current version's folder, which lets a later Read find it there.
        /// </summary>
        public void UpgradeDbConnectionsFile()
        {
            _connectionSettingsFilePathResolver.LookForPreviousVersionFileAndCopyForward();
        }
    }
}
