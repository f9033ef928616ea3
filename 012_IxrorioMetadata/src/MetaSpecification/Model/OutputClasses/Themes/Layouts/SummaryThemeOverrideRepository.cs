/*
 * Stores summary theme overrides in one table with eight scalar columns; the layout travels only
 * inside the SerializedContent column. Each method opens its own command from the factory and
 * disposes it when done. Create inserts and Update rewrites by Id. Merge upserts by Id, sending a
 * single entity as parameters and several as one XML fragment. GetById and Delete send a single id
 * as a parameter and several as a structured guid list joined on Id. Empty id or entity arrays
 * return early with no database call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Meldemex.Core.Data;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Data;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    public class SummaryThemeOverrideRepository : ISummaryThemeOverrideRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        /// <summary>
        /// Shared by GetById and GetAll: each call first points it at the fresh data reader with
        /// Init and then calls ReadAll, so the mapper holds per-call state.
        /// </summary>
        private readonly IDtoDataReader<SummaryThemeOverride> _dtoDataReader;
        /// <summary>
        /// Used only in MergeMulti, and only on Name.
        /// </summary>
        private readonly IXmlSanitizer _xmlSanitizer;

        /// <summary>
        /// Initializes a new instance of the <see cref="SummaryThemeOverrideRepository"/> class.
        /// </summary>
        /// <param name="commandFactory">The command factory.</param>
        /// <param name="dtoDataReader">The dto data reader.</param>
        /// <param name="xmlSanitizer">The XML sanitizer.</param>
        public SummaryThemeOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<SummaryThemeOverride> dtoDataReader, IXmlSanitizer xmlSanitizer)
        {
            // The three collaborators are stored as given; no command is created until a method
            // runs.
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
            _xmlSanitizer = xmlSanitizer;
        }

        /// <summary>Creates the specified entity.</summary>
        /// <param name="entity">The entity.</param>
        /// <returns>
        /// The created entity.
        /// </returns>
        public SummaryThemeOverride Create(SummaryThemeOverride entity)
        {
            // The command is disposed when the block ends, after the insert has executed.
            using (var cmd = _commandFactory.CreateNew())
            {
                // Only the eight scalar columns are written. The layout properties reach the row
                // only through whatever SerializedContent already holds.
                cmd.CommandText = @" INSERT INTO SummaryThemeOverride (BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent,
                                        ThemeAccessLevel, ThemeType, UserProfileId)
                                      VALUES (@basedOnMode, @facilitySpecificOutputId, @id, @name, @serializedContent, @themeAccessLevel,
                                        @themeType, @userProfileId) ";
                // Enums are stored as their integer values, e.g. a member whose value is 2 is
                // saved as 2, so renumbering an enum changes the meaning of existing rows.
                cmd.AddParameter("@basedOnMode", Convert.ToInt32(entity.BasedOnMode));
                cmd.AddParameter("@facilitySpecificOutputId", entity.FacilitySpecificOutputId);
                cmd.AddParameter("@id", entity.Id);
                // The cast to object lets ?? fall back to DBNull.Value, so a null Name reaches the
                // column as SQL NULL.
                cmd.AddParameter("@name", (object)entity.Name ?? DBNull.Value);
                cmd.AddParameter("@serializedContent", (object)entity.SerializedContent ?? DBNull.Value);
                cmd.AddParameter("@themeAccessLevel", Convert.ToInt32(entity.ThemeAccessLevel));
                cmd.AddParameter("@themeType", Convert.ToInt32(entity.ThemeType));
                // Boxing a Guid? with no value yields null, so an absent profile id is sent as
                // DBNull.Value.
                cmd.AddParameter("@userProfileId", (object)entity.UserProfileId ?? DBNull.Value);
                cmd.ExecuteNonQuery();

                // Returns the instance it was given; nothing is read back from the database.
                return entity;
            }
        }

        /// <summary>Updates the specified entity.</summary>
        /// <param name="entity">The entity.</param>
        public void Update(SummaryThemeOverride entity)
        {
            // Rewrites every column except Id on the row with this Id. If no row has that Id,
            // nothing changes and no error is raised, because the affected-row count is ignored.
            using (var cmd = _commandFactory.CreateNew())
            {
                cmd.CommandText = @" UPDATE SummaryThemeOverride 
                                    SET BasedOnMode = @basedOnMode, FacilitySpecificOutputId = @facilitySpecificOutputId, Name = @name,
                                        SerializedContent = @serializedContent, ThemeAccessLevel = @themeAccessLevel,
                                        ThemeType = @themeType, UserProfileId = @userProfileId
                                    WHERE Id = @id ";
                cmd.AddParameter("@id", entity.Id);
                cmd.AddParameter("@basedOnMode", Convert.ToInt32(entity.BasedOnMode));
                cmd.AddParameter("@facilitySpecificOutputId", entity.FacilitySpecificOutputId);
                cmd.AddParameter("@name", (object)entity.Name ?? DBNull.Value);
                cmd.AddParameter("@serializedContent", (object)entity.SerializedContent ?? DBNull.Value);
                cmd.AddParameter("@themeAccessLevel", Convert.ToInt32(entity.ThemeAccessLevel));
                cmd.AddParameter("@themeType", Convert.ToInt32(entity.ThemeType));
                cmd.AddParameter("@userProfileId", (object)entity.UserProfileId ?? DBNull.Value);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Deletes the specified guids.</summary>
        /// <param name="guids">The guids.</param>
        public void Delete(params Guid[] guids)
        {
            // A call with no ids returns before any command is created; a null array throws on
            // Length.
            if (guids.Length == 0)
            {
                return;
            }

            using (var cmd = _commandFactory.CreateNew())
            {
                // One id uses a plain equality parameter. Two or more are sent as a structured
                // list, so the SQL text does not grow with the number of ids.
                if (guids.Length == 1)
                {
                    cmd.CommandText = @" DELETE FROM SummaryThemeOverride 
                                          WHERE Id = @guid ";
                    cmd.AddParameter("@guid", guids[0]);
                }
                else if (guids.Length > 1)
                {
                    // The anonymous object carries the guids, the table type name GuidList and
                    // SqlDbType.Structured; the SQL reaches this list as @idTable and joins on its
                    // guid column.
                    var guidList = new { guids, name = "GuidList", type = SqlDbType.Structured };
                    cmd.Where(new { idTable = guidList });
                    // Ids with no row are simply unmatched. A row named twice in the list is still
                    // removed only once.
                    cmd.CommandText = @" DELETE t FROM SummaryThemeOverride t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }

                // Runs whichever DELETE was chosen above; the number of removed rows is not
                // reported.
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Gets the specified guids.</summary>
        /// <param name="guids">The guids.</param>
        /// <returns></returns>
        public SummaryThemeOverride[] GetById(params Guid[] guids)
        {
            // No ids gives an empty array without a database call.
            if (guids.Length == 0)
            {
                return new SummaryThemeOverride[0];
            }

            IEnumerable<SummaryThemeOverride> result;
            using (var cmd = _commandFactory.CreateNew())
            {
                if (guids.Length == 1)
                {
                    cmd.CommandText = @" SELECT BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent, ThemeAccessLevel,
                                            ThemeType, UserProfileId
                                          FROM SummaryThemeOverride 
                                          WHERE Id = @id";
                    // One id returns at most one row.
                    cmd.AddParameter("@id", guids[0]);
                }
                else if (guids.Length > 1)
                {
                    // Joins on the same structured guid list as Delete. With no ORDER BY, rows
                    // come back in no fixed order, an id listed twice returns its row twice, and
                    // missing ids are left out.
                    var guidList = new { guids, name = "GuidList", type = SqlDbType.Structured };
                    cmd.Where(new { idTable = guidList });
                    cmd.CommandText = @" SELECT BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent, ThemeAccessLevel,
                                            ThemeType, UserProfileId
                                          FROM SummaryThemeOverride t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }

                // The reader must stay open while the mapper is initialised and read, which is why
                // both calls sit inside this using block.
                using (var reader = cmd.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    result = _dtoDataReader.ReadAll();
                }
            }

            // The array can be shorter than the id list when some ids have no row.
            return result.ToArray();

        }

        /// <summary>
        /// Deletes the SummaryThemeOverride by facilitySpecificOutputId.
        /// </summary>
        /// <param name="fsoId">The facility specific output id.</param>
        public void DeleteByFsoId(Guid fsoId)
        {
            // Removes every row for this facility specific output id; when none match, nothing
            // changes and no error is raised.
            using (var cmd = _commandFactory.CreateNew())
            {
                cmd.CommandText = @" DELETE FROM SummaryThemeOverride
                                      WHERE FacilitySpecificOutputId = @fsoId ";
                cmd.AddParameter("@fsoId", fsoId);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Merges the specified entity.</summary>
        /// <param name="entities">The entities to merge.</param>
        /// <returns></returns>
        public SummaryThemeOverride[] Merge(params SummaryThemeOverride[] entities)
        {
            // Chooses by count: one entity goes through a parameterized MERGE, several through one
            // XML-fed MERGE, and an empty array falls through to an empty result.
            if (entities.Length == 1)
            {
                var result = MergeSingle(entities[0]);

                return new[] { result };
            }

            if (entities.Length > 1)
            {
                return MergeMulti(entities);
            }

            // Reached only for an empty array; a null array throws on Length above.
            return new SummaryThemeOverride[0];
        }

        /// <summary>
        /// Gets the collection of all SummaryThemeOverride.
        /// </summary>
        /// <returns></returns>
        public SummaryThemeOverride[] GetAll()
        {
            // Reads the whole table with no filter and no ORDER BY.
            IEnumerable<SummaryThemeOverride> result;
            using (var cmd = _commandFactory.CreateNew())
            {
                cmd.CommandText = @" SELECT BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent, ThemeAccessLevel,
                                        ThemeType, UserProfileId
                                      FROM SummaryThemeOverride ";

                using (var reader = cmd.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    result = _dtoDataReader.ReadAll();
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Merges the single.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns></returns>
        private SummaryThemeOverride MergeSingle(SummaryThemeOverride entity)
        {
            // Upserts one entity by Id. The values first go into a one-row table variable, which
            // then serves as the MERGE source: an existing row has every other column overwritten,
            // and a missing row is inserted.
            using (var cmd = _commandFactory.CreateNew())
            {
                // The MERGE has to end with the semicolon at the close of this text, because SQL
                // Server rejects an unterminated MERGE.
                cmd.CommandText = @"  DECLARE @mergeTable TABLE (BasedOnMode INT, FacilitySpecificOutputId UNIQUEIDENTIFIER, Id UNIQUEIDENTIFIER, 
                                Name NVARCHAR(510), SerializedContent NVARCHAR(MAX), ThemeAccessLevel INT, ThemeType INT, 
                                UserProfileId UNIQUEIDENTIFIER)

                            INSERT INTO @mergeTable VALUES (@basedOnMode, @facilitySpecificOutputId, @id, @name, @serializedContent, 
                                @themeAccessLevel, @themeType, @userProfileId)

                            MERGE SummaryThemeOverride AS TARGET
                            USING (SELECT BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent,  
                                ThemeAccessLevel, ThemeType, UserProfileId FROM @mergeTable) AS SOURCE
                            ON (Target.Id = Source.Id)
                            WHEN MATCHED THEN
                                UPDATE SET TARGET.BasedOnMode = SOURCE.BasedOnMode, TARGET.FacilitySpecificOutputId = SOURCE.FacilitySpecificOutputId,
                                    TARGET.Name = SOURCE.Name, TARGET.SerializedContent = SOURCE.SerializedContent,
                                    TARGET.ThemeAccessLevel = SOURCE.ThemeAccessLevel, TARGET.ThemeType = SOURCE.ThemeType,
                                    TARGET.UserProfileId = SOURCE.UserProfileId
                            WHEN NOT MATCHED BY TARGET THEN
                                INSERT (BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent, ThemeAccessLevel, ThemeType, 
                                    UserProfileId)
                                VALUES (SOURCE.BasedOnMode, SOURCE.FacilitySpecificOutputId, SOURCE.Id, SOURCE.Name, SOURCE.SerializedContent,
                                    SOURCE.ThemeAccessLevel, SOURCE.ThemeType, SOURCE.UserProfileId); ";
                cmd.AddParameter("@basedOnMode", Convert.ToInt32(entity.BasedOnMode));
                cmd.AddParameter("@facilitySpecificOutputId", entity.FacilitySpecificOutputId);
                cmd.AddParameter("@id", entity.Id);
                cmd.AddParameter("@name", (object)entity.Name ?? DBNull.Value);
                cmd.AddParameter("@serializedContent", (object)entity.SerializedContent ?? DBNull.Value);
                cmd.AddParameter("@themeAccessLevel", Convert.ToInt32(entity.ThemeAccessLevel));
                cmd.AddParameter("@themeType", Convert.ToInt32(entity.ThemeType));
                cmd.AddParameter("@userProfileId", (object)entity.UserProfileId ?? DBNull.Value);
                // Parameter handling matches Create, so the same NULL and enum rules hold for the
                // merged row.
                cmd.ExecuteNonQuery();
            }

            // Returns the argument itself, not a row read back.
            return entity;
        }

        /// <summary>Merges the multi.</summary>
        /// <param name="entities">The entities to merge.</param>
        /// <returns></returns>
        private SummaryThemeOverride[] MergeMulti(SummaryThemeOverride[] entities)
        {
            // Builds one XML fragment with a SummaryThemeOverride element per entity; three
            // entities give three sibling elements, all upserted in one round trip.
            var sb = new StringBuilder();

            // Each value becomes element text: enums as integers and guids in their default
            // hyphenated form. A UserProfileId without a value formats as an empty string, giving
            // an empty element that the SQL reads back as NULL, because text()[1] finds no node.
            foreach (var entity in entities)
            {
                // Only Name is passed through the sanitizer. SerializedContent is wrapped in CDATA
                // instead, with any sequence that closes a CDATA section split across two adjacent
                // sections.
                sb.AppendFormat("<SummaryThemeOverride>" +
                                "<BasedOnMode>{0}</BasedOnMode>" +
                                "<FacilitySpecificOutputId>{1}</FacilitySpecificOutputId>" +
                                "<Id>{2}</Id>" +
                                "<Name>{3}</Name>" +
                                "<SerializedContent><![CDATA[{4}]]></SerializedContent>" +
                                "<ThemeAccessLevel>{5}</ThemeAccessLevel>" +
                                "<ThemeType>{6}</ThemeType>" +
                                "<UserProfileId>{7}</UserProfileId>" +
                                "</SummaryThemeOverride>",
                    Convert.ToInt32(entity.BasedOnMode),
                    entity.FacilitySpecificOutputId,
                    entity.Id,
                    _xmlSanitizer.Sanitize(entity.Name),
                    entity.SerializedContent == null ? null : entity.SerializedContent.Replace("]]>", "]]]]><![CDATA[>"),
                    Convert.ToInt32(entity.ThemeAccessLevel),
                    Convert.ToInt32(entity.ThemeType),
                    entity.UserProfileId);
            }
            // The fragment has several top-level elements, which the xml type accepts. Escaped
            // content survives the trip, e.g. a]]>b is written as <![CDATA[a]]]]><![CDATA[>b]]>,
            // parsed as the sections a]] and >b, and joined back to a]]>b.
            var entityXml = sb.ToString();

            using (var cmd = _commandFactory.CreateNew())
            {
                // nodes() gives one row per top-level element, and each child's first text node is
                // cast to its column type, with a missing or empty child becoming NULL. The MERGE
                // then matches on Id as in MergeSingle. Two entities sharing an Id that already
                // exists make the MERGE fail, because a target row may be changed by only one
                // source row.
                cmd.CommandText = @"  DECLARE @t TABLE (BasedOnMode INT, FacilitySpecificOutputId UNIQUEIDENTIFIER, Id UNIQUEIDENTIFIER,
                            Name NVARCHAR(510), SerializedContent NVARCHAR(MAX), ThemeAccessLevel INT, ThemeType INT, 
                            UserProfileId UNIQUEIDENTIFIER)
                        DECLARE @mergedRows TABLE (BasedOnMode INT, FacilitySpecificOutputId UNIQUEIDENTIFIER, Id UNIQUEIDENTIFIER,
                            Name NVARCHAR(510), SerializedContent NVARCHAR(MAX), ThemeAccessLevel INT, ThemeType INT, 
                            UserProfileId UNIQUEIDENTIFIER)
                        
                        INSERT INTO @t (BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent, ThemeAccessLevel, 
                            ThemeType, UserProfileId)
                        SELECT
                            e.rec.value('(BasedOnMode/text())[1]', 'INT') BasedOnMode,
                            e.rec.value('(FacilitySpecificOutputId/text())[1]', 'UNIQUEIDENTIFIER') FacilitySpecificOutputId,
                            e.rec.value('(Id/text())[1]', 'UNIQUEIDENTIFIER') Id,
                            e.rec.value('(Name/text())[1]', 'NVARCHAR(510)') Name,
                            e.rec.value('(SerializedContent/text())[1]', 'NVARCHAR(MAX)') SerializedContent,
                            e.rec.value('(ThemeAccessLevel/text())[1]', 'INT') ThemeAccessLevel,
                            e.rec.value('(ThemeType/text())[1]', 'INT') ThemeType,
                            e.rec.value('(UserProfileId/text())[1]', 'UNIQUEIDENTIFIER') UserProfileId
                        FROM @entityXml.nodes('SummaryThemeOverride') e(rec)

                        MERGE SummaryThemeOverride AS TARGET
                        USING (SELECT BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent, ThemeAccessLevel, 
                            ThemeType, UserProfileId FROM @t) AS SOURCE
                        ON (Target.Id = Source.Id)
                        WHEN MATCHED THEN
                            UPDATE SET TARGET.BasedOnMode = SOURCE.BasedOnMode, TARGET.FacilitySpecificOutputId = SOURCE.FacilitySpecificOutputId,
                                TARGET.Name = SOURCE.Name, TARGET.SerializedContent = SOURCE.SerializedContent,
                                TARGET.ThemeAccessLevel = SOURCE.ThemeAccessLevel, TARGET.ThemeType = SOURCE.ThemeType,
                                TARGET.UserProfileId = SOURCE.UserProfileId
                        WHEN NOT MATCHED BY TARGET THEN
                            INSERT (BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent, 
                                ThemeAccessLevel, ThemeType, UserProfileId)
                            VALUES (SOURCE.BasedOnMode, SOURCE.FacilitySpecificOutputId, SOURCE.Id, SOURCE.Name, SOURCE.SerializedContent,
                            SOURCE.ThemeAccessLevel, SOURCE.ThemeType, SOURCE.UserProfileId); ";
                // Typed as Xml so the server parses the string as xml and nodes() can be applied
                // to it.
                cmd.AddParameter("@entityXml", entityXml, DbType.Xml);
                cmd.ExecuteNonQuery();
            }

            // Returns the input array itself; nothing is read back after the merge.
            return entities;
        }
    }
}
