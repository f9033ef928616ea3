/*
 * Reads and writes ModuleAddition rows with hand-written SQL through commands from
 * IDbCommandFactory. Create lets the database assign the Id and copies it back onto the entity,
 * while Update and Delete target rows by Id. Lookups by Id and the full listing turn rows into
 * entities through the injected IDtoDataReader, which is initialised on each data reader before
 * reading. Null strings are sent as DBNull, and Order maps to the SortOrder column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Data;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Data;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaModules.Additions
{
    public class ModuleAdditionRepository : IModuleAdditionRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        /// <summary>
        /// Stateful row reader shared by every query. GetById and GetAll each call Init with their
        /// own data reader before ReadAll.
        /// </summary>
        private readonly IDtoDataReader<ModuleAddition> _dtoDataReader;

        public ModuleAdditionRepository(IDbCommandFactory commandFactory, IDtoDataReader<ModuleAddition> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public ModuleAddition Create(ModuleAddition entity)
        {
            using(var command = _commandFactory.CreateNew())
            {
                // The OUTPUT clause collects the generated Id into a table variable, and the final
                // SELECT returns it, so ExecuteScalar yields the new key.
                command.CommandText =
                    @" DECLARE @i TABLE (Id UNIQUEIDENTIFIER)
                                      INSERT INTO ModuleAddition (Color, IsUserDefined, ModuleCode, Name, SortOrder)
                                      OUTPUT INSERTED.Id INTO @i
                                      VALUES (@color, @isUserDefined, @moduleCode, @name, @sortOrder) 
                                      SELECT Id FROM @i";
                // Null strings are passed as DBNull.Value so the column is stored as SQL NULL.
                command.AddParameter("@color", entity.Color ?? (object)DBNull.Value);
                command.AddParameter("@isUserDefined", entity.IsUserDefined);
                command.AddParameter("@moduleCode", entity.ModuleCode ?? (object)DBNull.Value);
                command.AddParameter("@name", entity.Name ?? (object)DBNull.Value);
                command.AddParameter("@sortOrder", entity.Order);
                // The cast expects the database to produce a uniqueidentifier Id. The entity
                // passed in is updated in place and returned.
                var newId = (Guid)command.ExecuteScalar();
                entity.Id = newId;
                return entity;
            }
        }

        public void Update(ModuleAddition entity)
        {
            using(var command = _commandFactory.CreateNew())
            {
                command.CommandText =
                    @" UPDATE ModuleAddition 
                                    SET Color = @color, IsUserDefined = @isUserDefined, ModuleCode = @moduleCode, 
                                        Name = @name, SortOrder = @sortOrder
                                    WHERE Id = @id ";
                // Every column is overwritten. If no row has this Id, nothing changes.
                command.AddParameter("@id", entity.Id);
                command.AddParameter("@color", entity.Color ?? (object)DBNull.Value);
                command.AddParameter("@isUserDefined", entity.IsUserDefined);
                command.AddParameter("@moduleCode", entity.ModuleCode ?? (object)DBNull.Value);
                command.AddParameter("@name", entity.Name ?? (object)DBNull.Value);
                command.AddParameter("@sortOrder", entity.Order);
                command.ExecuteNonQuery();
            }
        }

        public void Delete(params Guid[] guids)
        {
            // An empty array returns before any command is created, so no SQL runs.
            if(guids.Length == 0)
                return;
            using(var command = _commandFactory.CreateNew())
            {
                // A single id uses a plain parameter. Several ids are sent as one structured
                // GuidList table parameter, and all rows matching its guid column are deleted in
                // one statement.
                if(guids.Length == 1)
                {
                    command.CommandText = @" DELETE FROM ModuleAddition 
                                          WHERE Id = @guid ";
                    command.AddParameter("@guid", guids[0]);
                }
                else if(guids.Length > 1)
                {
                    var idTable = new { Value = guids, TypeName = "GuidList", SqlDbType = SqlDbType.Structured };
                    // The anonymous object's property name, idTable, matches the @idTable used in
                    // the SQL text.
                    command.Where(new { idTable });
                    command.CommandText = @" DELETE t FROM ModuleAddition t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }
                command.ExecuteNonQuery();
            }
        }

        public ModuleAddition[] GetById(params Guid[] guids)
        {
            // As in Delete, empty input returns an empty array without touching the database.
            if(guids.Length == 0)
                return new ModuleAddition[0];

            IEnumerable<ModuleAddition> response;
            using(var command = _commandFactory.CreateNew())
            {
                if(guids.Length == 1)
                {
                    // Ids that match no row are simply absent, so the result can be shorter than
                    // the input. With no ORDER BY, the row order is whatever the database returns.
                    command.CommandText = @" SELECT Color, Id, IsUserDefined, ModuleCode, Name, SortOrder
                                          FROM ModuleAddition
                                          WHERE Id = @id";
                    command.AddParameter("@id", guids[0]);
                }
                else if(guids.Length > 1)
                {
                    var idTable = new { Value = guids, TypeName = "GuidList", SqlDbType = SqlDbType.Structured };
                    command.Where(new { idTable });
                    command.CommandText = @" SELECT Color, Id, IsUserDefined, ModuleCode, Name, SortOrder
                                          FROM ModuleAddition t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }
                using(var reader = command.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    response = _dtoDataReader.ReadAll();
                }
            }
            // ToArray runs after the reader is disposed, which works because ReadAll returns an
            // already filled list rather than reading lazily.
            return response.ToArray();
        }

        public ModuleAddition[] GetAll()
        {
            IEnumerable<ModuleAddition> response;
            using(var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" SELECT Color, Id, IsUserDefined, ModuleCode, Name, SortOrder
                                        FROM ModuleAddition
                                        ORDER BY SortOrder ";
                using(var reader = command.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    response = _dtoDataReader.ReadAll();
                }
            }
            return response.ToArray();
        }

        public bool Exists(Guid guid)
        {
            throw new NotImplementedException();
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
