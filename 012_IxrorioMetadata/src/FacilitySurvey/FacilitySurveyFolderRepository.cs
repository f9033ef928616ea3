/*
 * Reads and writes FacilitySurveyFolder rows with hand-written SQL. Each call opens a fresh
 * command from the injected factory and disposes it before returning. Read methods share one
 * pattern: the executed reader is handed to the shared DTO reader through Init, ReadAll supplies
 * the rows, and the result is returned as an array. Delete never removes rows; it only sets
 * IsDeleted. GetActive filters on that flag, while GetAll, GetById and GetByTimeBetweenSurveysId
 * also return deleted folders. Lookups by several ids bind them as one structured table parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Meldemex.Core.Data;
using Meldemex.Core.Extensions;
using Ixrorio.Core;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.FacilitySurvey
{
    public class FacilitySurveyFolderRepository : IFacilitySurveyFolderRepository
    {
        private readonly IDbCommandFactory _commandFactory;
        /// <summary>
        /// Single DTO reader instance reused by every read method, so Init must be called with the
        /// current data reader before each ReadAll.
        /// </summary>
        private readonly IDtoDataReader<FacilitySurveyFolder> _dtoDataReader;

        public FacilitySurveyFolderRepository(IDbCommandFactory commandFactory,
                                                      IDtoDataReader<FacilitySurveyFolder> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public FacilitySurveyFolder Create(FacilitySurveyFolder entity)
        {
            using (var command = _commandFactory.CreateNew())
            {
                // OUTPUT INSERTED.Id captures the database-generated Id into a table variable, and
                // the closing SELECT returns it as the single value that ExecuteScalar reads.
                command.CommandText = @" DECLARE @i TABLE (Id UNIQUEIDENTIFIER)
                                      INSERT INTO FacilitySurveyFolder (FacilitySurveyEndDate, FacilitySurveyStartDate, 
                                        FacilitySurveySurveyName, IsDeleted, TimeBetweenSurveysId)
                                      OUTPUT INSERTED.Id INTO @i
                                      VALUES (@facilitySurveyEndDate, @facilitySurveyStartDate, @facilitySurveySurveyName,
                                        @isDeleted, @timeBetweenSurveysId) 
                                      SELECT Id FROM @i";

                command.AddParameter("@facilitySurveyEndDate", entity.FacilitySurveyEndDate);
                command.AddParameter("@facilitySurveyStartDate", entity.FacilitySurveyStartDate);
                // A null name is mapped to DBNull.Value so the column is stored as SQL NULL rather
                // than the parameter being treated as unset.
                command.AddParameter("@facilitySurveySurveyName", entity.FacilitySurveySurveyName ?? (object)DBNull.Value);
                command.AddParameter("@isDeleted", entity.IsDeleted);
                command.AddParameter("@timeBetweenSurveysId", entity.TimeBetweenSurveysId);

                // The generated Id is written back onto the caller's entity, and that same
                // instance is returned.
                var id = (Guid)command.ExecuteScalar();
                entity.Id = id;

                return entity;
            }
        }

        /// <summary>
        /// Overwrites every mapped column of the row matching entity.Id. The affected-row count is
        /// ignored, so an unknown Id changes nothing and raises no error.
        /// </summary>
        public void Update(FacilitySurveyFolder entity)
        {
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" UPDATE FacilitySurveyFolder 
                                    SET FacilitySurveyEndDate = @facilitySurveyEndDate, FacilitySurveyStartDate = @facilitySurveyStartDate,
                                        FacilitySurveySurveyName = @facilitySurveySurveyName, IsDeleted = @isDeleted, 
                                        TimeBetweenSurveysId = @timeBetweenSurveysId
                                    WHERE Id = @id ";

                command.AddParameter("@id", entity.Id);
                command.AddParameter("@facilitySurveyEndDate", entity.FacilitySurveyEndDate);
                command.AddParameter("@facilitySurveyStartDate", entity.FacilitySurveyStartDate);
                command.AddParameter("@facilitySurveySurveyName", entity.FacilitySurveySurveyName ?? (object)DBNull.Value);
                command.AddParameter("@isDeleted", entity.IsDeleted);
                command.AddParameter("@timeBetweenSurveysId", entity.TimeBetweenSurveysId);

                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Soft delete: matching rows get IsDeleted = 1 and stay in the table. Ids with no matching
        /// row are simply not updated.
        /// </summary>
        public void Delete(params Guid[] guids)
        {
            // An empty id list returns before any command is created.
            if (guids.Length == 0)
                return;

            using (var command = _commandFactory.CreateNew())
            {
                // One id uses a plain scalar parameter, for example Delete(a) updates WHERE Id =
                // a.
                if (guids.Length == 1)
                {
                    command.CommandText = @" UPDATE FacilitySurveyFolder
                                          SET IsDeleted = 1 
                                          WHERE Id = @guid ";
                    command.AddParameter("@guid", guids[0]);
                }
                else if (guids.Length > 1)
                {
                    // Several ids, for example Delete(a, b, c), are sent as one structured
                    // parameter of table type GuidList and bound as @idTable. The statement then
                    // joins on its guid column, so all rows are updated in a single statement.
                    var idTable = new { Value = guids, TypeName = "GuidList", SqlDbType = SqlDbType.Structured };
                    command.Where(new { idTable });
                    command.CommandText = @" UPDATE FacilitySurveyFolder
                                          SET IsDeleted = 1
                                          FROM FacilitySurveyFolder t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the rows whose Id is in the list, deleted or not. Ids that are not found just
        /// yield fewer rows, and with no ORDER BY the result order is whatever the database
        /// returns.
        /// </summary>
        public FacilitySurveyFolder[] GetById(params Guid[] guids)
        {
            // An empty id list gives an empty array without querying.
            if (guids.Length == 0)
                return new FacilitySurveyFolder[0];

            IEnumerable<FacilitySurveyFolder> resultSet;
            using (var command = _commandFactory.CreateNew())
            {
                if (guids.Length == 1)
                {
                    command.CommandText = @" SELECT FacilitySurveyEndDate, FacilitySurveyStartDate, 
                                            FacilitySurveySurveyName, Id, IsDeleted, TimeBetweenSurveysId
                                          FROM FacilitySurveyFolder 
                                          WHERE Id = @id";
                    command.AddParameter("@id", guids[0]);
                }
                else if (guids.Length > 1)
                {
                    // Same table-parameter join as in Delete. A duplicated id in the list matches
                    // the same row once per copy, so that row appears more than once in the
                    // result.
                    var idTable = new { Value = guids, TypeName = "GuidList", SqlDbType = SqlDbType.Structured };
                    command.Where(new { idTable });
                    command.CommandText = @" SELECT FacilitySurveyEndDate, FacilitySurveyStartDate, 
                                            FacilitySurveySurveyName, Id, IsDeleted, TimeBetweenSurveysId
                                          FROM FacilitySurveyFolder t
                                          INNER JOIN @idTable ids ON ids.guid = t.Id ";
                }

                using (var reader = command.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    resultSet = _dtoDataReader.ReadAll();
                }
            }

            return resultSet.ToArray();
        }

        /// <summary>
        /// Returns every folder linked to the given time-between-surveys id, including soft-deleted
        /// ones. A null id gives an empty array without querying.
        /// </summary>
        public FacilitySurveyFolder[] GetByTimeBetweenSurveysId(Guid? timeBetweenSurveysId)
        {
            if (timeBetweenSurveysId == null)
                return new FacilitySurveyFolder[0];

            IEnumerable<FacilitySurveyFolder> resultSet;
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" SELECT FacilitySurveyEndDate, FacilitySurveyStartDate, 
                                        FacilitySurveySurveyName, Id, IsDeleted, TimeBetweenSurveysId
                                      FROM FacilitySurveyFolder 
                                      WHERE TimeBetweenSurveysId = @timeBetweenSurveysId";
                command.AddParameter("@timeBetweenSurveysId", timeBetweenSurveysId);

                using (var reader = command.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    resultSet = _dtoDataReader.ReadAll();
                }
            }

            return resultSet.ToArray();
        }

        /// <summary>
        /// Only folders not soft-deleted, that is rows with IsDeleted = 0.
        /// </summary>
        public FacilitySurveyFolder[] GetActive()
        {
            IEnumerable<FacilitySurveyFolder> resultSet;
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" SELECT FacilitySurveyEndDate, FacilitySurveyStartDate, 
                                        FacilitySurveySurveyName, Id, IsDeleted, TimeBetweenSurveysId
                                      FROM FacilitySurveyFolder 
                                      WHERE IsDeleted = 0 ";
                using (var reader = command.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    resultSet = _dtoDataReader.ReadAll();
                }
            }

            return resultSet.ToArray();
        }

        /// <summary>
        /// Every folder row, soft-deleted ones included.
        /// </summary>
        public FacilitySurveyFolder[] GetAll()
        {
            IEnumerable<FacilitySurveyFolder> resultSet;
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @" SELECT FacilitySurveyEndDate, FacilitySurveyStartDate, 
                                        FacilitySurveySurveyName, Id, IsDeleted, TimeBetweenSurveysId
                                        FROM FacilitySurveyFolder ";
                using (var reader = command.ExecuteReader())
                {
                    _dtoDataReader.Init(reader);
                    resultSet = _dtoDataReader.ReadAll();
                }
            }

            return resultSet.ToArray();
        }

        /// <summary>
        /// Counts rows with the given Id: 0 gives false, 1 gives true, and more than one throws
        /// because Id is expected to be unique.
        /// </summary>
        public Boolean Exists(Guid guid)
        {
            int count;
            using (var command = _commandFactory.CreateNew())
            {
                command.CommandText = @"   SELECT COUNT(Id) FROM FacilitySurveyFolder 
                                        WHERE Id = @id ";
                command.AddParameter("@id", guid);
                count = Convert.ToInt32(command.ExecuteScalar());
            }

            if (count > 1)
                throw new IxrorioException("There is more than one record for the given Id.");

            return count == 1;
        }
    }
}
