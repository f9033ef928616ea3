/*
 * Stores addition theme rows in the AttributeLayoutThemeAddition table with hand-written SQL. Each
 * method creates its own command from the factory and disposes it before returning. Reads bind the
 * shared DTO reader to the new data reader with Init, then collect rows with ReadAll and return
 * them as an array. ThemeAccessLevel is written as the enum member's name text. Lookups or deletes
 * of several ids send them in a single structured parameter, not one query per id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Data;
using Meldemex.Core.Extensions;
using Ixrorio.Core;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public class AttributeLayoutThemeAdditionRepository : IAttributeLayoutThemeAdditionRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        /// <summary>
        /// Shared by GetById and GetAll; each query calls Init on it again with its own reader
        /// before reading.
        /// </summary>
        private readonly IDtoDataReader<AttributeLayoutThemeAddition> _dtoDataReader;

        public AttributeLayoutThemeAdditionRepository(IDbCommandFactory commandFactory, IDtoDataReader<AttributeLayoutThemeAddition> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        /// <summary>
        /// The database generates the Id. The method writes that Id back onto the passed entity and
        /// returns the same object.
        /// </summary>
        public AttributeLayoutThemeAddition Create(AttributeLayoutThemeAddition entity)
        {
            using (var command = _commandFactory.CreateNew())
            {
                // OUTPUT collects the generated Id into the table variable @i; the closing SELECT
                // makes it the first column of the first row, which is what ExecuteScalar returns.
                command.CommandText = @" DECLARE @i TABLE (Id UNIQUEIDENTIFIER)
                                      INSERT INTO AttributeLayoutThemeAddition (Name, SerializedContent, ThemeAccessLevel,
                                        UserProfileId)
                                      OUTPUT INSERTED.Id INTO @i
                                      VALUES (@name, @serializedContent, @themeAccessLevel, @userProfileId) 
                                      SELECT Id FROM @i";

                // A null Name or SerializedContent is sent as DBNull.Value so the column is stored
                // as SQL NULL.
                command.AddParameter("@name", (object)entity.Name ?? DBNull.Value);
                command.AddParameter("@serializedContent", (object)entity.SerializedContent ?? DBNull.Value);
                // Stores the name of the enum member, not its number. Enum.GetName returns null
                // for a value that has no named member.
                command.AddParameter("@themeAccessLevel", Enum.GetName(typeof(Contracts.Specification.OutputSpecification.Primitives.ThemeAccessLevel), entity.ThemeAccessLevel));
                command.AddParameter("@userProfileId", entity.UserProfileId == null ? (object)DBNull.Value : (object)entity.UserProfileId);

                // The cast assumes the SELECT yielded a Guid; a missing or null result makes the
                // cast throw.
                var guid = (Guid)command.ExecuteScalar();
                entity.Id = guid;

                return entity;
            }
        }

        /// <summary>
        /// Overwrites every stored column for the row whose Id matches the entity. If no row has
        /// that Id, the statement simply changes nothing.
        /// </summary>
        public void Update(AttributeLayoutThemeAddition entity)
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" UPDATE AttributeLayoutThemeAddition 
                                    SET Name = @name, SerializedContent = @serializedContent, ThemeAccessLevel = @themeAccessLevel,
                                        UserProfileId = @userProfileId
                                    WHERE Id = @id ";

                command.AddParameter("@id", entity.Id);
                command.AddParameter("@name", (object)entity.Name ?? DBNull.Value);
                command.AddParameter("@serializedContent", (object)entity.SerializedContent ?? DBNull.Value);
                command.AddParameter("@themeAccessLevel", Enum.GetName( typeof(Contracts.Specification.OutputSpecification.Primitives.ThemeAccessLevel), entity.ThemeAccessLevel));
                command.AddParameter("@userProfileId",entity.UserProfileId == null ? (object)DBNull.Value : (object)entity.UserProfileId);

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// An empty array returns before any command is created, so no database round trip happens.
        /// </summary>
        public void Delete(params Guid[] guids)
        {
            if (guids.Length == 0)
            {
                return;
            }

            using (var command = _commandFactory.CreateNew())
            {
                // One id uses a plain @guid parameter. Two or more go as a table-valued parameter
                // joined on its guid column. For example, 3 ids make one DELETE with a 3-row
                // @idTable.
                if (guids.Length == 1)
                {
                    command.CommandText = @" DELETE FROM AttributeLayoutThemeAddition 
                                          WHERE Id = @guid ";
                    command.AddParameter("@guid", guids[0]);
                }
                else if(guids.Length > 1)
                {
                    // The anonymous object supplies @idTable as a SqlDbType.Structured parameter
                    // built from guids, with GuidList as the table type name that the SQL joins
                    // against.
                    command.Where(new { idTable = new { guids, idList = "GuidList", sqlType = SqlDbType.Structured } });
                    command.CommandText = @" DELETE t FROM AttributeLayoutThemeAddition t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }
                
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Ids with no stored row produce no element, so the result can be shorter than the input.
        /// An empty input returns an empty array without querying.
        /// </summary>
        public AttributeLayoutThemeAddition[] GetById(params Guid[] guids)
        {
            if (guids.Length == 0)
            {
                return new AttributeLayoutThemeAddition[0];
            }

            IEnumerable<AttributeLayoutThemeAddition> result;

            using (var command = _commandFactory.CreateNew())
            {
                // Uses the same single-id versus table-parameter split as Delete.
                if (guids.Length == 1)
                {
                    command.CommandText = @" SELECT Id, Name, SerializedContent, ThemeAccessLevel, UserProfileId
                                          FROM AttributeLayoutThemeAddition 
                                          WHERE Id = @id";
                    command.AddParameter("@id", guids[0]);
                }
                else if(guids.Length > 1)
                {
                    command.Where(new { idTable = new { guids, idList = "GuidList", sqlType = SqlDbType.Structured } });
                    command.CommandText = @" SELECT Id, Name, SerializedContent, ThemeAccessLevel, UserProfileId
                                          FROM AttributeLayoutThemeAddition t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }
               
                using (var reader = command.ExecuteReader())
                {
                    // Init rebinds the shared reader to this query's result before ReadAll
                    // collects the rows.
                    _dtoDataReader.Init(reader);
                    result = _dtoDataReader.ReadAll();
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Returns every row in the table with no filter. The addition theme provider uses it to
        /// build its cache.
        /// </summary>
        public AttributeLayoutThemeAddition[] GetAll()
        {
            IEnumerable<AttributeLayoutThemeAddition> result;

            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" SELECT Id, Name, SerializedContent, ThemeAccessLevel, UserProfileId
                                      FROM AttributeLayoutThemeAddition ";

                using (var reader = command.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    result = _dtoDataReader.ReadAll();
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Counts the rows with that Id: 0 gives false, 1 gives true, and 2 or more throw
        /// IxrorioException instead of returning.
        /// </summary>
        public bool Exists(Guid guid)
        {
            int count;
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText =
                    @"   SELECT COUNT(Id) FROM AttributeLayoutThemeAddition 
                                        WHERE Id = @id ";

                command.AddParameter("@id", guid);
                // Convert.ToInt32 turns the scalar COUNT result into an int whatever boxed numeric
                // type the provider returns.
                count = Convert.ToInt32(command.ExecuteScalar());
            }

            if (count > 1)
            {
                throw new IxrorioException("There is more than one record for the given Id.");
            }

            return count == 1;
        }

        public int Count()
        {
            throw new NotImplementedException();
        }

        public bool Exists(Guid[] guids, out Guid[] missing)
        {
            throw new NotImplementedException();
        }
    }
}
