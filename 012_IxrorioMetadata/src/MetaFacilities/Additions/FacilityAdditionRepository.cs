using System;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.MetaFacilities.Additions
{
    /// <summary>
    /// Repository over the FacilityAddition table; the SortOrder column holds Order.
    /// </summary>
    public class FacilityAdditionRepository : IFacilityAdditionRepository
    {
        private const string Table = "FacilityAddition";
        private const string SelectAll =
            " SELECT CreatedDateTime, CreatedUserProfileId, FacilityCode, Id, IsDeleted, IsRangeData, IsRoutable, IsSchedulable, IsSendableToFieldComputer, " +
            " LastUpdateDateTime, LastUserProfileId, LongName, Module, Name, ShortName, SortOrder FROM FacilityAddition ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<FacilityAddition> _dtoDataReader;

        public FacilityAdditionRepository(IDbCommandFactory commandFactory, IDtoDataReader<FacilityAddition> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public FacilityAddition Create(FacilityAddition entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, Columns(entity));
            return entity;
        }

        public void Update(FacilityAddition entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, Columns(entity));
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public FacilityAddition[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public bool Exists(Guid guid)
        {
            return (int)_commandFactory.ExecuteScalarValue(" SELECT COUNT(*) FROM " + Table + " WHERE Id = @guid ", new { guid }) > 0;
        }

        public FacilityAddition[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll);
        }

        public FacilityAddition[] GetNotDeleted()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE IsDeleted = 0 ");
        }

        public int GetCountByFacilityCode(string facilityCode)
        {
            return (int)_commandFactory.ExecuteScalarValue(" SELECT COUNT(*) FROM " + Table + " WHERE FacilityCode = @facilityCode ", new { facilityCode });
        }

        /// <summary>
        /// Stamps the row with the current local time and the given user.
        /// </summary>
        public void UpdateLastTimeAndLastUserId(Guid facilityAdditionId, Guid? lastUserProfileId)
        {
            _commandFactory.UpdateRow(Table, facilityAdditionId, new { LastUpdateDateTime = DateTime.Now, LastUserProfileId = lastUserProfileId });
        }

        private static object Columns(FacilityAddition entity)
        {
            return new
            {
                entity.CreatedDateTime, entity.CreatedUserProfileId, entity.FacilityCode, entity.IsDeleted, entity.IsRangeData, entity.IsRoutable,
                entity.IsSchedulable, entity.IsSendableToFieldComputer, entity.LastUpdateDateTime, entity.LastUserProfileId, entity.LongName,
                entity.Module, entity.Name, entity.ShortName, SortOrder = entity.Order
            };
        }
    }
}
