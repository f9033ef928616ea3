using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.Security
{
    /// <summary>
    /// Repository over the UserRoleMenuDenial table.
    /// </summary>
    public class UserRoleMenuDenialRepository : IUserRoleMenuDenialRepository
    {
        private const string Table = "UserRoleMenuDenial";
        private const string SelectAll = " SELECT Id, UserRoleId, MenuNodeLevel, ModuleCode, FacilityCode, FacilitySpecificOutputId, FacilitySpecificOutputInstanceId, DenialType, PropertyName FROM UserRoleMenuDenial ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<UserRoleMenuDenial> _dtoDataReader;

        public UserRoleMenuDenialRepository(IDbCommandFactory commandFactory, IDtoDataReader<UserRoleMenuDenial> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public UserRoleMenuDenial Create(UserRoleMenuDenial entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { UserRoleId = entity.UserRoleId, MenuNodeLevel = entity.MenuNodeLevel, ModuleCode = entity.ModuleCode, FacilityCode = entity.FacilityCode, FacilitySpecificOutputId = entity.FacilitySpecificOutputId, FacilitySpecificOutputInstanceId = entity.FacilitySpecificOutputInstanceId, DenialType = entity.DenialType, PropertyName = entity.PropertyName });
            return entity;
        }

        public void Update(UserRoleMenuDenial entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { UserRoleId = entity.UserRoleId, MenuNodeLevel = entity.MenuNodeLevel, ModuleCode = entity.ModuleCode, FacilityCode = entity.FacilityCode, FacilitySpecificOutputId = entity.FacilitySpecificOutputId, FacilitySpecificOutputInstanceId = entity.FacilitySpecificOutputInstanceId, DenialType = entity.DenialType, PropertyName = entity.PropertyName });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public UserRoleMenuDenial[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public UserRoleMenuDenial[] GetByUserRoleId(Guid userRoleId)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, new[] { userRoleId }, "UserRoleId");
        }

        public void DeleteByUserRoleId(Guid userRoleId)
        {
            _commandFactory.DeleteByIds(Table, new[] { userRoleId }, "UserRoleId");
        }
    }
}
