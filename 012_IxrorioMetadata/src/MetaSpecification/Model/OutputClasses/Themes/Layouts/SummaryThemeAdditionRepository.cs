/*
 * Stores and loads SummaryThemeAddition rows in a SQL Server table through parameterised commands.
 * Every public method gets a new command from the factory, sets its text and parameters, runs it
 * and disposes it, so no command is kept between calls. Queries that return rows pass their reader
 * to the shared DTO reader, which is initialised on each result set before ReadAll turns the rows
 * into entities. Create lets the database assign the Id, while Merge writes the caller's Id and
 * either updates or inserts. Multi-row Merge sends the entities as an XML string, and multi-row
 * GetById and Delete pass the Ids as a structured table parameter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Meldemex.Core.Extensions;
using Meldemex.Core.Data;
using Ixrorio.Core.Data;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    /// <summary>
    /// Summary Theme Addition Repository
    /// </summary>
    public class SummaryThemeAdditionRepository : 
        ISummaryThemeAdditionRepository
    {
        /// <summary>
        /// Supplies a new command for every operation. Each method wraps the command in using, so
        /// it is disposed when the statement finishes or throws.
        /// </summary>
        private readonly IDbCommandFactory _commandFactory;
        /// <summary>
        /// Turns result-set rows into entities. One object serves every query, so each read calls
        /// Init with the new reader before calling ReadAll.
        /// </summary>
        private readonly IDtoDataReader<SummaryThemeAddition> _dtoDataReader;
        /// <summary>
        /// Used only on Name when MergeMulti builds its XML payload. SerializedContent is protected
        /// by CDATA instead.
        /// </summary>
        private readonly IXmlSanitizer _xmlSanitizer;

        /// <summary>
        /// Initialize a new instance of the <see cref="SummaryThemeAdditionRepository"/> class.
        /// </summary>
        /// <param name="commandFactory">Command factory.</param>
        /// <param name="dtoDataReader">Data reader.</param>
        /// <param name="xmlSanitizer">Xml sanitizer.</param>
        public SummaryThemeAdditionRepository(IDbCommandFactory commandFactory,
            IDtoDataReader<SummaryThemeAddition> dtoDataReader, IXmlSanitizer xmlSanitizer)
        {
            this._commandFactory = commandFactory;
            this._dtoDataReader = dtoDataReader;
            this._xmlSanitizer = xmlSanitizer;
        }

        /// <summary>
        /// Create a new entity.
        /// </summary>
        /// <param name="entity">Entity to create.</param>
        /// <returns>Created entity.</returns>
        public SummaryThemeAddition Create(SummaryThemeAddition entity)
        {
            // The database supplies the new Id. The insert lists no Id column, so any Id already
            // set on the entity is ignored and then overwritten with the stored one.
            using(var cmd = this._commandFactory.CreateNew())
            {
                // OUTPUT INTO the table variable, followed by the final SELECT, puts the new Id in
                // the first column of the first row, which is the value ExecuteScalar returns.
                cmd.CommandText = @" DECLARE @i TABLE (Id UNIQUEIDENTIFIER)
                                      INSERT INTO SummaryThemeAddition (BasedOnMode, FacilitySpecificOutputId, Name, SerializedContent,
                                        ThemeAccessLevel, ThemeType, UserProfileId)
                                      OUTPUT INSERTED.Id INTO @i
                                      VALUES (@basedOnMode, @facilitySpecificOutputId, @name, @serializedContent, @themeAccessLevel,
                                        @themeType, @userProfileId) 
                                      SELECT Id FROM @i";
                // Mode, access level and type are stored in INT columns, so each is converted to
                // Int32 before it is bound.
                cmd.AddParameter("@basedOnMode", Convert.ToInt32(entity.BasedOnMode));
                cmd.AddParameter("@facilitySpecificOutputId", entity.FacilitySpecificOutputId);
                // A null Name, SerializedContent or UserProfileId is bound as DBNull.Value, so the
                // column is stored as SQL NULL. FacilitySpecificOutputId is bound as it is.
                cmd.AddParameter("@name", (object)entity.Name ?? DBNull.Value);
                cmd.AddParameter("@serializedContent", (object)entity.SerializedContent ?? DBNull.Value);
                cmd.AddParameter("@themeAccessLevel", Convert.ToInt32(entity.ThemeAccessLevel));
                cmd.AddParameter("@themeType", Convert.ToInt32(entity.ThemeType));
                cmd.AddParameter("@userProfileId", (object)entity.UserProfileId ?? DBNull.Value);
                // The cast throws if no Id comes back. If the insert itself throws, the entity's
                // Id is left as it was.
                var id = (Guid)cmd.ExecuteScalar();
                // The caller's own instance gets the Id and is returned; no new entity is created.
                entity.Id = id;
                return entity;
            }
        }

        /// <summary>
        /// Update an existing entity.
        /// </summary>
        /// <param name="entity">Entity to update.</param>
        public void Update(SummaryThemeAddition entity)
        {
            using(var cmd = this._commandFactory.CreateNew())
            {
                // Every column except Id is overwritten, so a null property clears the stored
                // value instead of keeping it. The affected-row count is not read: an Id with no
                // matching row changes nothing and raises no error.
                cmd.CommandText = @" UPDATE SummaryThemeAddition 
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

        /// <summary>
        /// Delete an existing entity.
        /// </summary>
        /// <param name="guids">GUID related to the entity that should be deleted.</param>
        public void Delete(params Guid[] guids)
        {
            // An empty call returns before a command is created, so nothing reaches the database.
            if(guids.Length == 0)
            {
                return;
            }
            using(var cmd = this._commandFactory.CreateNew())
            {
                // A single Id uses a plain scalar parameter. More than one Id goes to the
                // set-based branch below.
                if(guids.Length == 1)
                {
                    cmd.CommandText = @" DELETE FROM SummaryThemeAddition 
                                          WHERE Id = @guid ";
                    cmd.AddParameter("@guid", guids[0]);
                }
                else if(guids.Length > 1)
                {
                    // The anonymous object carries the Id array, a type name and
                    // SqlDbType.Structured, which are the parts of a table-valued parameter. It is
                    // passed to Where under the property name idTable, and the statement reads it
                    // as @idTable and joins on its guid column.
                    var idParam = new
                    {
                        guids, name = "GuidList", sqlDbType = SqlDbType.Structured
                    };
                    cmd.Where(new { idTable = idParam });
                    cmd.CommandText = @" DELETE t FROM SummaryThemeAddition t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }
                // Ids with no matching row are skipped without error, and no count is returned to
                // the caller.
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Get entity or entities by the specified GUID(s).
        /// </summary>
        /// <param name="guids">GUID(s) that identifies an entity.</param>
        /// <returns>Entity.</returns>
        public SummaryThemeAddition[] GetById(params Guid[] guids)
        {
            // Empty input returns an empty array without a database call.
            if(guids.Length == 0)
            {
                return new SummaryThemeAddition[0];
            }
            IEnumerable<SummaryThemeAddition> entities;
            using(var cmd = this._commandFactory.CreateNew())
            {
                if(guids.Length == 1)
                {
                    // The column list is the same as in the multi-Id branch and in GetAll, so the
                    // DTO reader always gets the same set of columns.
                    cmd.CommandText = @" SELECT BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent, ThemeAccessLevel,
                                            ThemeType, UserProfileId
                                          FROM SummaryThemeAddition 
                                          WHERE Id = @id";
                    cmd.AddParameter("@id", guids[0]);
                }
                else if(guids.Length > 1)
                {
                    var idParam = new
                    {
                        guids, name = "GuidList", sqlDbType = SqlDbType.Structured
                    };
                    cmd.Where(new { idTable = idParam });
                    // Rows come back only for Ids that exist, in whatever order the join produces.
                    // The result can therefore be shorter than the input and need not follow its
                    // order.
                    cmd.CommandText = @" SELECT BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent, ThemeAccessLevel,
                                            ThemeType, UserProfileId
                                          FROM SummaryThemeAddition t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }
                using(var reader = cmd.ExecuteReader())
                {
                    // Init has to run before ReadAll, because the shared DTO reader reads from
                    // whichever reader it was last given.
                    this._dtoDataReader.Init(reader);
                    entities = this._dtoDataReader.ReadAll();
                }
            }
            return entities.ToArray();
        }

        /// <summary>
        /// Delete facility specific output id from SummaryTheme with related FSO.
        /// </summary>
        /// <param name="fsoId">Facility specific output id.</param>
        public void DeleteByFsoId(Guid fsoId)
        {
            using(var cmd = this._commandFactory.CreateNew())
            {
                // Removes every addition tied to the given facility-specific output in one
                // statement. Zero matching rows is not an error.
                cmd.CommandText = @" DELETE FROM SummaryThemeAddition
                                      WHERE FacilitySpecificOutputId = @fsoId ";
                cmd.AddParameter("@fsoId", fsoId);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Merge an entity or entities.
        /// </summary>
        /// <param name="entities">Entities to merge</param>
        /// <returns>Merged entities.</returns>
        public SummaryThemeAddition[] Merge(params SummaryThemeAddition[] entities)
        {
            // One entity goes through MergeSingle, several through MergeMulti; either way an
            // inserted row keeps the Id passed in. An empty array returns an empty array without
            // touching the database.
            if(entities.Length == 1)
            {
                var entity = this.MergeSingle(entities[0]);
                // MergeSingle returns its argument, so this array holds the very instance that was
                // passed in.
                return new[]
                {
                    entity
                };
            }
            if(entities.Length > 1)
            {
                // Unlike the single case, this returns new objects read back from the database.
                return this.MergeMulti(entities);
            }
            return new SummaryThemeAddition[0];
        }

        /// <summary>
        /// Load all entities
        /// </summary>
        /// <returns>Array of entities.</returns>
        /// <remarks>Should not be used with big tables, because it loads everything.</remarks>
        public SummaryThemeAddition[] GetAll()
        {
            IEnumerable<SummaryThemeAddition> entities;
            using(var cmd = this._commandFactory.CreateNew())
            {
                // There is no filter and no paging. Every row is read and turned into an entity in
                // one pass.
                cmd.CommandText = @" SELECT BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent, ThemeAccessLevel,
                                        ThemeType, UserProfileId
                                      FROM SummaryThemeAddition ";
                using(var reader = cmd.ExecuteReader())
                {
                    this._dtoDataReader.Init(reader);
                    entities = this._dtoDataReader.ReadAll();
                }
            }
            return entities.ToArray();
        }

        private SummaryThemeAddition MergeSingle(SummaryThemeAddition entity)
        {
            using(var cmd = this._commandFactory.CreateNew())
            {
                // As in MergeMulti, the insert branch here writes the caller's Id explicitly, so
                // a new row keeps the Id passed in. The staging table variable lets MERGE use a
                // single-row SOURCE built from the parameters.
                cmd.CommandText = @"  DECLARE @mergeTable TABLE (BasedOnMode INT, FacilitySpecificOutputId UNIQUEIDENTIFIER, Id UNIQUEIDENTIFIER, 
                                Name NVARCHAR(510), SerializedContent NVARCHAR(MAX), ThemeAccessLevel INT, ThemeType INT, 
                                UserProfileId UNIQUEIDENTIFIER)
                            
                            INSERT INTO @mergeTable VALUES (@basedOnMode, @facilitySpecificOutputId, @id, @name, @serializedContent, 
                                @themeAccessLevel, @themeType, @userProfileId)

                            MERGE SummaryThemeAddition AS TARGET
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
                                    SOURCE.ThemeAccessLevel, SOURCE.ThemeType, SOURCE.UserProfileId);";
                // The INSERT into @mergeTable has no column list, so its VALUES must keep the
                // declared column order of the table variable if either one is edited. Null text
                // and a null profile Id become DBNull.Value, which stores SQL NULL.
                cmd.AddParameter("@basedOnMode", Convert.ToInt32(entity.BasedOnMode));
                cmd.AddParameter("@facilitySpecificOutputId", entity.FacilitySpecificOutputId);
                cmd.AddParameter("@id", entity.Id);
                cmd.AddParameter("@name", (object)entity.Name ?? DBNull.Value);
                cmd.AddParameter("@serializedContent", (object)entity.SerializedContent ?? DBNull.Value);
                cmd.AddParameter("@themeAccessLevel", Convert.ToInt32(entity.ThemeAccessLevel));
                cmd.AddParameter("@themeType", Convert.ToInt32(entity.ThemeType));
                cmd.AddParameter("@userProfileId", (object)entity.UserProfileId ?? DBNull.Value);
                // Nothing is read back, so the returned entity is the caller's instance with its
                // values unchanged.
                cmd.ExecuteNonQuery();
            }
            return entity;
        }

        private SummaryThemeAddition[] MergeMulti(SummaryThemeAddition[] entities)
        {
            IEnumerable<SummaryThemeAddition> entitiesResult;
            // Builds one SummaryThemeAddition element per entity with no enclosing root element.
            // The untyped xml parameter accepts this fragment, and nodes('SummaryThemeAddition')
            // yields one row per element.
            var sb = new StringBuilder();
            foreach(SummaryThemeAddition entity in entities)
            {
                // Name goes through the sanitizer because it is written as plain element text.
                // SerializedContent goes into CDATA, where any "]]>" would end the section early,
                // so that sequence is split: "a]]>b" becomes "a]]]]><![CDATA[>b", which parses
                // back to "a]]" plus ">b", that is "a]]>b". A null SerializedContent or
                // UserProfileId is formatted as empty, and the missing text() node is then read as
                // NULL.
                sb.AppendFormat(
                    "<SummaryThemeAddition><BasedOnMode>{0}</BasedOnMode><FacilitySpecificOutputId>{1}</FacilitySpecificOutputId><Id>{2}</Id><Name>{3}</Name><SerializedContent><![CDATA[{4}]]></SerializedContent><ThemeAccessLevel>{5}</ThemeAccessLevel><ThemeType>{6}</ThemeType><UserProfileId>{7}</UserProfileId></SummaryThemeAddition>", 
                    Convert.ToInt32(entity.BasedOnMode), entity.FacilitySpecificOutputId, entity.Id, 
                    this._xmlSanitizer.Sanitize(entity.Name),
                    entity.SerializedContent == null ? null : entity.SerializedContent.Replace("]]>", "]]]]><![CDATA[>"),
                    Convert.ToInt32(entity.ThemeAccessLevel), 
                    Convert.ToInt32(entity.ThemeType), entity.UserProfileId);
            }
            // Each value() call in the query takes the first text node of its child element and
            // converts it to the given SQL type. For example, <ThemeType>3</ThemeType> becomes INT
            // 3, and the GUID strings written by AppendFormat become UNIQUEIDENTIFIER values.
            string query = sb.ToString();
            using(var cmd = this._commandFactory.CreateNew())
            {
                // The insert branch writes the caller's Id, so a new row keeps the Id passed in,
                // as in MergeSingle. OUTPUT INSERTED captures both
                // updated and newly inserted rows, so the returned set holds one row per merged
                // source row, with the stored Ids. The row order is not tied to the order of the
                // input array.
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
                        FROM @entityXml.nodes('SummaryThemeAddition') e(rec)

                        MERGE SummaryThemeAddition AS TARGET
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
                            SOURCE.ThemeAccessLevel, SOURCE.ThemeType, SOURCE.UserProfileId)
                        OUTPUT INSERTED.BasedOnMode, INSERTED.FacilitySpecificOutputId, INSERTED.Id, INSERTED.Name, 
                                INSERTED.SerializedContent, INSERTED.ThemeAccessLevel, INSERTED.ThemeType, 
                                INSERTED.UserProfileId INTO @mergedRows;
                            
                        SELECT BasedOnMode, FacilitySpecificOutputId, Id, Name, SerializedContent, ThemeAccessLevel, ThemeType, 
                            UserProfileId 
                        FROM @mergedRows ";
                // Bound as DbType.Xml, so the string reaches the server as an xml value that
                // nodes() and value() can shred.
                cmd.AddParameter("@entityXml", query, DbType.Xml);
                using(var reader = cmd.ExecuteReader())
                {
                    // The rows come from @mergedRows, so the returned entities are new objects
                    // carrying the stored values, not the instances passed in.
                    this._dtoDataReader.Init(reader);
                    entitiesResult = this._dtoDataReader.ReadAll();
                }
            }
            return entitiesResult.ToArray();
        }

        #region Not implemented

        /// <summary>
        /// Checks whether an entity exists.
        /// </summary>
        /// <param name="guid">GUID.</param>
        /// <returns>Exists or not</returns>
        public bool Exists(Guid guid)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Count all entities.
        /// </summary>
        /// <returns>Count.</returns>
        public int Count()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Retrieve missing IDs.
        /// </summary>
        /// <param name="guids">GUIDs.</param>
        /// <param name="missing">Missing GUIDs.</param>
        /// <returns>Exists or not.</returns>
        public bool Exists(Guid[] guids, out Guid[] missing)
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
