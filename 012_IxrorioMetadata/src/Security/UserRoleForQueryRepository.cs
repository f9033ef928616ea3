using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.Security
{
    /// <summary>
    /// Repository over the UserRole table.
    /// </summary>
    public class UserRoleForQueryRepository : IUserRoleForQueryRepository
    {
        private const string Table = "UserRole";
        private const string SelectAll = " SELECT Id, Name, Description, UserRoleId FROM UserRole ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<UserRoleForQuery> _dtoDataReader;

        public UserRoleForQueryRepository(IDbCommandFactory commandFactory, IDtoDataReader<UserRoleForQuery> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public UserRoleForQuery Create(UserRoleForQuery entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { Name = entity.Name, Description = entity.Description, UserRoleId = entity.UserRoleId });
            return entity;
        }

        public void Update(UserRoleForQuery entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { Name = entity.Name, Description = entity.Description, UserRoleId = entity.UserRoleId });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public UserRoleForQuery[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public UserRoleForQuery[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll);
        }

        public int Count()
        {
            return (int)_commandFactory.ExecuteScalarValue(" SELECT COUNT(*) FROM " + Table + " ");
        }

        /// <summary>
        /// True when every id has a row; the ids without one come back in missing.
        /// </summary>
        public bool Exists(Guid[] guids, out Guid[] missing)
        {
            var found = GetById(guids).Select(x => x.Id).ToArray();
            missing = guids.Except(found).ToArray();
            return missing.Length == 0;
        }

        public void UpdateDescriptionAndNameById(Guid guid, string description, string name)
        {
            _commandFactory.UpdateRow(Table, guid, new { Description = description, Name = name });
        }
    }
}
