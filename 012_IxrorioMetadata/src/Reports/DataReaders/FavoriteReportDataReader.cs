/*
 * Reads FavoriteReport rows from an IDataReader. Init must be called first: it records, by
 * case-insensitive column name, the position of the id, ReportFsoId, user profile id and access
 * level columns in the result set. Read then advances the reader one row and fills a new
 * FavoriteReport from whichever of those columns were found. ReadAll calls Read until it returns
 * null. The stored reader and the ordinal map are shared state across these calls.
 */
namespace Ixrorio.Metadata.Reports.DataReaders {
    using System.Collections.Generic;
    using System.Data;

    using Meldemex.Core.Data;

    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;


    /// <summary>
    /// The favorite report data reader.
    /// </summary>
    public class FavoriteReportDataReader : IDtoDataReader<FavoriteReport> {
        /// <summary>
        /// The _ordinal mapping.
        /// </summary>
        private readonly OrdinalMapping _ordinalMapping = new OrdinalMapping();

        /// <summary>
        /// The _data reader.
        /// </summary>
        private IDataReader _dataReader;

        /// <summary>
        /// The init.
        /// </summary>
        /// <param name="reader">
        /// The reader.
        /// </param>
        public void Init(IDataReader reader) {
            // The reader is only stored here for Read and ReadAll to use; Init does not advance or
            // close it.
            this._dataReader = reader;
            for (var i = 0; i < reader.FieldCount; i++) {
                // Lowercasing makes the match case-insensitive, so ID, Id and id all reach the
                // same case. Names that are not listed are ignored, and if two columns share a
                // name, the later ordinal wins.
                var fieldName = reader.GetName(i).ToLowerInvariant();
                switch (fieldName) {
                    case "id":
                        this._ordinalMapping.Id = i;
                        break;
                    case "reportfsoid":
                        this._ordinalMapping.ReportFsoId = i;
                        break;
                    case "userprofileid":
                        this._ordinalMapping.UserProfileId = i;
                        break;
                    case "accesslevel":
                        this._ordinalMapping.AccessLevel = i;
                        break;
                }
            }
        }

        /// <summary>
        /// The read.
        /// </summary>
        /// <returns>
        /// The <see cref="FavoriteReport"/>.
        /// </returns>
        public FavoriteReport Read() {
            // Returns null both when Init was never called and when no rows remain, and this null
            // is what ends the ReadAll loop.
            if (this._dataReader == null || !this._dataReader.Read()) {
                return null;
            }
            var data = new FavoriteReport();
            // When a column is missing from the result set, its ordinal stays null and the
            // matching property keeps its default value; for example, ReportFsoId stays Guid.Empty
            // and UserProfileId stays null.
            if (this._ordinalMapping.Id != null) {
                data.Id = this._dataReader.GetGuid(this._ordinalMapping.Id.Value);
            }
            if (this._ordinalMapping.ReportFsoId != null) {
                data.ReportFsoId = this._dataReader.GetGuid(this._ordinalMapping.ReportFsoId.Value);
            }
            if (this._ordinalMapping.UserProfileId != null) {
                // UserProfileId is the one column checked for database null: DBNull becomes a null
                // Guid? instead of being passed to GetGuid.
                data.UserProfileId = this._dataReader[this._ordinalMapping.UserProfileId.Value] != System.DBNull.Value ? this._dataReader.GetGuid(this._ordinalMapping.UserProfileId.Value) : (System.Guid?)null;
            }
            if (this._ordinalMapping.AccessLevel != null) {
                // The stored integer is cast straight to ThemeAccessLevel, and C# does not check
                // that the number matches a defined member of the enum.
                data.AccessLevel = (ThemeAccessLevel)this._dataReader.GetInt32(this._ordinalMapping.AccessLevel.Value);
            }
            return data;
        }

        /// <summary>
        /// The read all.
        /// </summary>
        /// <returns>
        /// The <see cref="IEnumerable{FavoriteReport}"/>.
        /// </returns>
        public IEnumerable<FavoriteReport> ReadAll() {
            // Without a reader, ReadAll returns null rather than an empty list, so callers must
            // handle the two results differently.
            if (this._dataReader == null) {
                return null;
            }
            var data = new List<FavoriteReport>();
            FavoriteReport dto;
            // Each Read call consumes a row, so rows already taken by earlier Read calls are not
            // returned again; the list holds only the remaining rows, in reader order.
            while ((dto = this.Read()) != null) {
                data.Add(dto);
            }
            return data;
        }

        /// <summary>
        /// The ordinal mapping.
        /// </summary>
        private class OrdinalMapping {
            /// <summary>
            /// The id.
            /// </summary>
            public int? Id;

            /// <summary>
            /// The report fso id.
            /// </summary>
            public int? ReportFsoId;

            /// <summary>
            /// The user profile id.
            /// </summary>
            public int? UserProfileId;

            /// <summary>
            /// The access level.
            /// </summary>
            public int? AccessLevel;
        }
    }
}
