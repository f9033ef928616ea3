/*
 * Stores per-instance filter overrides in the FacilitySpecificOutputInstanceOverride table. Each
 * row links an override Id to an output instance Id and a serialized filter. The caller supplies
 * every Id on insert and on update. Rows can be read or deleted by their own Ids or by owning
 * instance, or read all at once. Each method takes a fresh command from the factory, and reads
 * drain the shared DTO reader into an array before the reader is disposed.
 */
namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FsoiProviders
{
    using System;
    using System.Linq;
    using Meldemex.Core.Data;
    using Meldemex.Core.Extensions;
    using Ixrorio.Core.Domain;

    public class FacilitySpecificOutputInstanceOverrideRepository : IFacilitySpecificOutputInstanceOverrideRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<FacilitySpecificOutputInstanceOverride> _dtoDataReader;

        public FacilitySpecificOutputInstanceOverrideRepository(
            IDbCommandFactory commandFactory,
            IDtoDataReader<FacilitySpecificOutputInstanceOverride> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        /// <summary>
        /// Unlike the additions table, Id is inserted from the entity, so it must already be set.
        /// The entity is returned unchanged.
        /// </summary>
        public FacilitySpecificOutputInstanceOverride Create(FacilitySpecificOutputInstanceOverride entity)
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" INSERT INTO FacilitySpecificOutputInstanceOverride (FSOInstanceId, Id, SerializedFilterDefinition)
                                      VALUES (@fsoInstanceId, @id, @serializedFilterDefinition) ";

                command.AddParameter("@fsoInstanceId", entity.FsoInstanceId);
                command.AddParameter("@id", entity.Id);
                // A null filter is stored as SQL NULL rather than being omitted.
                command.AddParameter("@serializedFilterDefinition", (object)entity.SerializedFilterDefinition ?? DBNull.Value);

                command.ExecuteNonQuery();

                return entity;
            }
        }

        /// <summary>
        /// Matched by Id, so changing FSOInstanceId moves the override to another instance. If no
        /// row matches, the statement passes without error.
        /// </summary>
        public void Update(FacilitySpecificOutputInstanceOverride entity)
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" UPDATE FacilitySpecificOutputInstanceOverride 
                                    SET FSOInstanceId = @fsoInstanceId, SerializedFilterDefinition = @serializedFilterDefinition
                                    WHERE Id = @id ";

                command.AddParameter("@id", entity.Id);
                command.AddParameter("@fsoInstanceId", entity.FsoInstanceId);
                command.AddParameter("@serializedFilterDefinition", (object)entity.SerializedFilterDefinition ?? DBNull.Value);

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Empty input does nothing. One Id uses an equality filter, and several go as one GuidList
        /// structured parameter that is joined on its guid column.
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
                    command.CommandText = @" DELETE FROM FacilitySpecificOutputInstanceOverride 
                                          WHERE Id = @guid ";
                    
                    command.AddParameter("@guid", guids[0]);
                }
                else if (guids.Length > 1)
                {
                    var idfilterTable = new { Value = guids, TypeName = "GuidList", SqlDbType = System.Data.SqlDbType.Structured };

                    command.Where(new { idTable = idfilterTable });

                    command.CommandText = @" DELETE t FROM FacilitySpecificOutputInstanceOverride t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// No Ids gives an empty array without a query. Ids with no row are simply missing from the
        /// result, and the order is whatever the query returns.
        /// </summary>
        public FacilitySpecificOutputInstanceOverride[] GetById(params Guid[] guids)
        {
            if (guids.Length <= 0)
            {
                return new FacilitySpecificOutputInstanceOverride[0];
            }

            using (var command = _commandFactory.CreateNew())
            {
                if (guids.Length == 1)
                {
                    command.CommandText = @" SELECT FSOInstanceId, Id, SerializedFilterDefinition
                                          FROM FacilitySpecificOutputInstanceOverride 
                                          WHERE Id = @id";

                    command.AddParameter("@id", guids[0]);
                }
                else if (guids.Length > 1)
                {
                    var idfilterTable = new { Value = guids, TypeName = "GuidList", SqlDbType = System.Data.SqlDbType.Structured };

                    command.Where(new { idTable = idfilterTable });

                    command.CommandText = @" SELECT FSOInstanceId, Id, SerializedFilterDefinition
                                          FROM FacilitySpecificOutputInstanceOverride t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }

                using (var reader = command.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);

                    var result = _dtoDataReader.ReadAll();

                    // The array is built before the reader is disposed, so callers never hold a
                    // live reader.
                    return result.ToArray();
                }
            }
        }

        /// <summary>
        /// Returns all overrides of one output instance, or an empty array if it has none.
        /// </summary>
        public FacilitySpecificOutputInstanceOverride[] GetByFsoInstanceId(Guid fsoInstanceId)
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @"   SELECT FSOInstanceId, Id, SerializedFilterDefinition
                                        FROM FacilitySpecificOutputInstanceOverride 
                                        WHERE FSOInstanceId = @fsoInstanceId";

                command.AddParameter("@fsoInstanceId", fsoInstanceId);

                using (var reader = command.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);

                    var result = _dtoDataReader.ReadAll();

                    return result.ToArray();
                }
            }
        }

        /// <summary>
        /// Removes every override of one instance in a single statement. No matching rows is not an
        /// error.
        /// </summary>
        public void DeleteByFsoInstanceId(Guid fsoInstanceId)
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" DELETE FROM FacilitySpecificOutputInstanceOverride 
                                      WHERE FSOInstanceId = @fsoInstanceId ";
                command.AddParameter("@fsoInstanceId", fsoInstanceId);

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the full table, unfiltered and unordered.
        /// </summary>
        public FacilitySpecificOutputInstanceOverride[] GetAll()
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" SELECT FSOInstanceId, Id, SerializedFilterDefinition
                                      FROM FacilitySpecificOutputInstanceOverride ";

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
