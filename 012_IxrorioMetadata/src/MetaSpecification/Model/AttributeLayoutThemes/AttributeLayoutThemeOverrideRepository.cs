/*
 * Stores override theme rows in the AttributeLayoutThemeOverride table with hand-written SQL, one
 * disposable command per call. The main difference from the addition repository is that Create
 * inserts the caller's Id. That lets an override share the Id of the theme it replaces, which is
 * how AttributeLayoutThemesProvider pairs them. Reads bind the shared DTO reader with Init and
 * collect rows with ReadAll. ThemeAccessLevel is stored as the enum member name, and lookups or
 * deletes of several ids use a structured table parameter.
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
    public class AttributeLayoutThemeOverrideRepository : IAttributeLayoutThemeOverrideRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        /// <summary>
        /// One reader instance serves every query; Init points it at the current data reader each
        /// time.
        /// </summary>
        private readonly IDtoDataReader<AttributeLayoutThemeOverride> _dtoDataReader;

        public AttributeLayoutThemeOverrideRepository(IDbCommandFactory commandFactory, IDtoDataReader<AttributeLayoutThemeOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        /// <summary>
        /// Inserts the entity with its own Id and returns the same object unchanged. Nothing is
        /// read back from the database.
        /// </summary>
        public AttributeLayoutThemeOverride Create(AttributeLayoutThemeOverride entity)
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" INSERT INTO AttributeLayoutThemeOverride (Id, Name, SerializedContent, ThemeAccessLevel, 
                                        UserProfileId)
                                      VALUES (@id, @name, @serializedContent, @themeAccessLevel, @userProfileId) ";

                // The Id is written explicitly, so an override row keeps the Id of the theme it
                // overrides.
                command.AddParameter("@id", entity.Id);
                // Null strings become DBNull.Value so the columns are stored as SQL NULL.
                command.AddParameter("@name", (object)entity.Name ?? DBNull.Value);
                command.AddParameter("@serializedContent", (object)entity.SerializedContent ?? DBNull.Value);
                // Enum.GetName stores the member name, and yields null for a value with no named
                // member.
                command.AddParameter("@themeAccessLevel", Enum.GetName(typeof(Contracts.Specification.OutputSpecification.Primitives.ThemeAccessLevel), entity.ThemeAccessLevel));
                command.AddParameter("@userProfileId", entity.UserProfileId == null ? (object)DBNull.Value : (object)entity.UserProfileId);

                command.ExecuteNonQuery();

                return entity;
            }
        }

        /// <summary>
        /// Rewrites every stored column of the row matching entity.Id; an unknown Id changes no
        /// rows and raises nothing.
        /// </summary>
        public void Update(AttributeLayoutThemeOverride entity)
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" UPDATE AttributeLayoutThemeOverride 
                                    SET Name = @name, SerializedContent = @serializedContent, ThemeAccessLevel = @themeAccessLevel,
                                        UserProfileId = @userProfileId
                                    WHERE Id = @id ";

                command.AddParameter("@id", entity.Id);
                command.AddParameter("@name", (object)entity.Name ?? DBNull.Value);
                command.AddParameter("@serializedContent", (object)entity.SerializedContent ?? DBNull.Value);
                command.AddParameter("@themeAccessLevel", Enum.GetName(typeof(Contracts.Specification.OutputSpecification.Primitives.ThemeAccessLevel), entity.ThemeAccessLevel));
                command.AddParameter("@userProfileId", entity.UserProfileId == null ? (object)DBNull.Value : (object)entity.UserProfileId);

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Does nothing for an empty array. One id deletes through a plain parameter; several ids
        /// delete in one statement by joining the table parameter's guid column.
        /// </summary>
        public void Delete(params Guid[] guids)
        {
            if (guids.Length == 0)
            {
                return;
            }

            using (var command = _commandFactory.CreateNew())
            {
                if (guids.Length == 1)
                {
                    command.CommandText = @" DELETE FROM AttributeLayoutThemeOverride 
                                          WHERE Id = @guid ";
                    command.AddParameter("@guid", guids[0]);
                }
                else if (guids.Length > 1)
                {
                    // Passes the ids as @idTable, a SqlDbType.Structured parameter whose table
                    // type name is GuidList.
                    command.Where(new { idTable = new { guids, idList = "GuidList", sqlType = SqlDbType.Structured } });
                    command.CommandText = @" DELETE t FROM AttributeLayoutThemeOverride t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns only the rows that exist, so missing ids just drop out. An empty input array
        /// returns an empty result without touching the database.
        /// </summary>
        public AttributeLayoutThemeOverride[] GetById(params Guid[] guids)
        {
            if (guids.Length == 0)
            {
                return new AttributeLayoutThemeOverride[0];
            }

            IEnumerable<AttributeLayoutThemeOverride> result;

            using (var command = _commandFactory.CreateNew())
            {
                // For one id a plain @id parameter; for more, the same structured @idTable join
                // used by Delete.
                if (guids.Length == 1)
                {
                    command.CommandText = @" SELECT Id, Name, SerializedContent, ThemeAccessLevel, UserProfileId
                                          FROM AttributeLayoutThemeOverride 
                                          WHERE Id = @id";
                    command.AddParameter("@id", guids[0]);
                }
                else if (guids.Length > 1)
                {
                    command.Where(new { idTable = new { guids, idList = "GuidList", sqlType = SqlDbType.Structured } });
                    command.CommandText = @" SELECT Id, Name, SerializedContent, ThemeAccessLevel, UserProfileId
                                          FROM AttributeLayoutThemeOverride t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }

                using (var reader = command.ExecuteReader())
                {
                    // Rebinds the shared reader to this query's result before reading all rows.
                    _dtoDataReader.Init(reader);
                    result = _dtoDataReader.ReadAll();
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Loads the whole override table; the overrides provider reads overrides through this
        /// shape of call.
        /// </summary>
        public AttributeLayoutThemeOverride[] GetAll()
        {
            IEnumerable<AttributeLayoutThemeOverride> result;

            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" SELECT Id, Name, SerializedContent, ThemeAccessLevel, UserProfileId
                                      FROM AttributeLayoutThemeOverride ";

                using (var reader = command.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    result = _dtoDataReader.ReadAll();
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// COUNT decides the result: 0 returns false, 1 returns true, and more than 1 throws
        /// IxrorioException.
        /// </summary>
        public bool Exists(Guid guid)
        {
            int count;
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText =
                    @"   SELECT COUNT(Id) FROM AttributeLayoutThemeOverride 
                                        WHERE Id = @id ";

                command.AddParameter("@id", guid);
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
