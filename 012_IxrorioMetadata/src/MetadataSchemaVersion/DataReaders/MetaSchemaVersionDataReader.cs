/*
 * Turns the rows of an IDataReader into MetaSchemaVersion objects. Init must be called first: it
 * records where the "id" and "versionid" columns are. Read then advances one row and builds an
 * object from whichever of those columns were found. ReadAll calls Read until it returns null.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Meldemex.Core.Data;

namespace Ixrorio.Metadata.MetadataSchemaVersion.DataReaders
{
    public class MetaSchemaVersionDataReader : IDtoDataReader<MetaSchemaVersion>
    {
        private IDataReader _dataReader;

        private readonly OrdinalMapping _ordinalMapping = new OrdinalMapping();

        public void Init(IDataReader reader)
        {
            _dataReader = reader;

            for (var i = 0; i < reader.FieldCount; ++i)
            {
                // Names are lowercased with the invariant culture, so "VersionId" and "VERSIONID"
                // both match; other columns are ignored.
                switch (reader.GetName(i).ToLowerInvariant())
                {
                    case "id":
                        _ordinalMapping.Id = i;
                        break;
                    case "versionid":
                        _ordinalMapping.VersionId = i;
                        break;
                }
            }
        }

        public MetaSchemaVersion Read()
        {
            if (_dataReader == null || !_dataReader.Read())
            {
                return null;
            }

            // With no versionid column, the object is built with Guid.Empty.
            Guid versionId = Guid.Empty;

            if (_ordinalMapping.VersionId != null)
            {
                versionId = _dataReader.GetGuid(_ordinalMapping.VersionId.Value);
            }

            var msv = new MetaSchemaVersion(versionId);

            if (_ordinalMapping.Id != null)
            {
                msv.Id = _dataReader.GetGuid(_ordinalMapping.Id.Value);
            }

            return msv;
        }

        public IEnumerable<MetaSchemaVersion> ReadAll()
        {
            if (_dataReader == null)
            {
                // This returns null, not an empty list, when Init was never called.
                return null;
            }

            var results = new List<MetaSchemaVersion>();

            MetaSchemaVersion metaSchemaVersion;
            while ((metaSchemaVersion = Read()) != null)
            {
                results.Add(metaSchemaVersion);
            }

            return results;
        }

        private class OrdinalMapping
        {
            /// <summary>
            /// A null ordinal means the column was absent.
            /// </summary>
            public int? Id;
            public int? VersionId;
        }
    }
}
