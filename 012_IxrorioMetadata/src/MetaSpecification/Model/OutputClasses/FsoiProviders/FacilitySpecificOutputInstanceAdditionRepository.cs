/*
 * Reads and writes rows of the FacilitySpecificOutputInstanceAddition table with hand-written SQL,
 * using commands from the command factory. Each method creates and disposes its own command. Reads
 * hand the open data reader to the shared DTO reader, which Init rebinds on every call, and drain
 * it to an array before disposal. Null values are sent as DBNull, the theme access level as an
 * integer, and lookups or deletes of several Ids pass them as one structured parameter joined
 * against the table.
 */
namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    using System;
    using System.Linq;
    using Meldemex.Core.Data;
    using Meldemex.Core.Extensions;
    using Ixrorio.Core.Domain;

    public class FacilitySpecificOutputInstanceAdditionRepository : IFacilitySpecificOutputInstanceAdditionRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        /// <summary>
        /// Rebound by Init to each new data reader, so its state belongs to whichever read ran most
        /// recently.
        /// </summary>
        private readonly IDtoDataReader<FacilitySpecificOutputInstanceAddition> _dtoDataReader;

        public FacilitySpecificOutputInstanceAdditionRepository(
            IDbCommandFactory commandFactory,
            IDtoDataReader<FacilitySpecificOutputInstanceAddition> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        /// <summary>
        /// Id is not in the insert column list, so the database supplies it. OUTPUT INSERTED.Id
        /// captures it into the table variable, and the final SELECT returns it as the scalar. That
        /// value is written onto the passed entity, and the same object is returned.
        /// </summary>
        public FacilitySpecificOutputInstanceAddition Create(FacilitySpecificOutputInstanceAddition entity)
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" DECLARE @i TABLE (Id UNIQUEIDENTIFIER)
                                      INSERT INTO FacilitySpecificOutputInstanceAddition (Description, FacilitySpecificOutputId,
                                        Name, SerializedFilterDefinition, ThemeAccessLevel, UserProfileId, IsEmailReport)
                                      OUTPUT INSERTED.Id INTO @i
                                      VALUES (@description, @facilitySpecificOutputId, @name, @serializedFilterDefinition,
                                        @themeAccessLevel, @userProfileId, @isEmailReport) 
                                      SELECT Id FROM @i";

                // Null references become DBNull.Value so that the column receives SQL NULL.
                command.AddParameter("@description", (object)entity.Description ?? DBNull.Value);
                command.AddParameter("@facilitySpecificOutputId", entity.FacilitySpecificOutputId);
                command.AddParameter("@name", (object)entity.Name ?? DBNull.Value);
                command.AddParameter("@serializedFilterDefinition", (object)entity.SerializedFilterDefinition ?? DBNull.Value);
                // Stored as the enum's underlying integer value, not its name.
                command.AddParameter("@themeAccessLevel", Convert.ToInt32(entity.ThemeAccessLevel));
                command.AddParameter("@userProfileId", (object)entity.UserProfileId ?? DBNull.Value);
                command.AddParameter("@isEmailReport", entity.IsEmailReport);

                var result = (Guid)command.ExecuteScalar();

                entity.Id = result;

                return entity;
            }
        }

        /// <summary>
        /// Overwrites every column of the row that matches entity.Id. An Id with no row changes
        /// nothing and raises no error, because the affected-row count is not checked.
        /// </summary>
        public void Update(FacilitySpecificOutputInstanceAddition entity)
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" UPDATE FacilitySpecificOutputInstanceAddition 
                                    SET Description = @description, FacilitySpecificOutputId = @facilitySpecificOutputId,
                                        Name = @name, SerializedFilterDefinition = @serializedFilterDefinition,
                                        ThemeAccessLevel = @themeAccessLevel, UserProfileId = @userProfileId,
                                        IsEmailReport = @isEmailReport
                                    WHERE Id = @id ";

                command.AddParameter("@id", entity.Id);
                command.AddParameter("@description", (object)entity.Description ?? DBNull.Value);
                command.AddParameter("@facilitySpecificOutputId", entity.FacilitySpecificOutputId);
                command.AddParameter("@name", (object)entity.Name ?? DBNull.Value);
                command.AddParameter("@serializedFilterDefinition", (object)entity.SerializedFilterDefinition ?? DBNull.Value);
                command.AddParameter("@themeAccessLevel", Convert.ToInt32(entity.ThemeAccessLevel));
                command.AddParameter("@userProfileId", (object)entity.UserProfileId ?? DBNull.Value);
                command.AddParameter("@isEmailReport", entity.IsEmailReport);

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// An empty array returns before any command is created. One Id uses a plain equality
        /// filter. More than one sends the whole array as a single structured parameter, so the
        /// statement text is the same whatever the count.
        /// </summary>
        public void Delete(params Guid[] guids)
        {
            if (guids.Length <= 0)
            {
                return;
            }

            using (var command = _commandFactory.CreateNew())
            {
                if (guids.Length == 1)
                {
                    command.CommandText = @" DELETE FROM FacilitySpecificOutputInstanceAddition 
                                          WHERE Id = @guid ";
                    
                    command.AddParameter("@guid", guids[0]);
                }
                else if (guids.Length > 1)
                {
                    // Describes a table-valued parameter of the database type GuidList. The join
                    // below reads its column as guid, so that type must have a column of that
                    // name.
                    var idfilterTable = new { Value = guids, TypeName = "GuidList", SqlDbType = System.Data.SqlDbType.Structured };

                    // The statement below names this parameter @idTable, matching the idTable
                    // property given here.
                    command.Where(new { idTable = idfilterTable });

                    command.CommandText = @" DELETE t FROM FacilitySpecificOutputInstanceAddition t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns an empty array for no Ids without touching the database. Ids with no matching
        /// row are simply absent, so the result can be shorter than the input. With no ORDER BY,
        /// the row order does not follow the order of guids.
        /// </summary>
        public FacilitySpecificOutputInstanceAddition[] GetById(params Guid[] guids)
        {
            if (guids.Length <= 0)
            {
                return new FacilitySpecificOutputInstanceAddition[0];
            }

            using (var command = _commandFactory.CreateNew())
            {
                if (guids.Length == 1)
                {
                    command.CommandText = @" SELECT Description, FacilitySpecificOutputId, Id, Name, SerializedFilterDefinition,
                                            ThemeAccessLevel, UserProfileId, IsEmailReport 
                                          FROM FacilitySpecificOutputInstanceAddition 
                                          WHERE Id = @id";

                    command.AddParameter("@id", guids[0]);
                }
                else if (guids.Length > 1)
                {
                    var idfilterTable = new { Value = guids, TypeName = "GuidList", SqlDbType = System.Data.SqlDbType.Structured };

                    command.Where(new { idTable = idfilterTable });

                    command.CommandText = @" SELECT Description, FacilitySpecificOutputId, Id, Name, SerializedFilterDefinition,
                                            ThemeAccessLevel, UserProfileId, IsEmailReport 
                                          FROM FacilitySpecificOutputInstanceAddition t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }

                using (var reader = command.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);

                    var result = _dtoDataReader.ReadAll();

                    // ToArray runs inside the using blocks, so every row is read before the reader
                    // and command are disposed.
                    return result.ToArray();
                }
            }
        }

        /// <summary>
        /// Removes every addition that points at the given output id in one statement. Zero
        /// matching rows is not an error.
        /// </summary>
        public void DeleteByFsoId(Guid facilitySpecificOutputId)
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" DELETE FROM FacilitySpecificOutputInstanceAddition 
                                      WHERE FacilitySpecificOutputId = @facilitySpecificOutputId ";
                command.AddParameter("@facilitySpecificOutputId", facilitySpecificOutputId);

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Loads the whole table with no filter and no ordering.
        /// </summary>
        public FacilitySpecificOutputInstanceAddition[] GetAll()
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" SELECT Description, FacilitySpecificOutputId, Id, Name, SerializedFilterDefinition,
                                        ThemeAccessLevel, UserProfileId, IsEmailReport 
                                      FROM FacilitySpecificOutputInstanceAddition ";
                
                using (var reader = command.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);

                    var result = _dtoDataReader.ReadAll();

                    return result.ToArray();
                }
            }
        }
    }
}
