using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;
using System.Collections.Generic;

namespace Ixrorio.Metadata.Hierarchy
{
    /// <summary>
    /// Repository over the Hierarchy table.
    /// </summary>
    public class HierarchyRepository : IHierarchyRepository
    {
        private const string Table = "Hierarchy";
        private const string SelectAll = " SELECT Id, FolderName, HierarchyId, Level, PipelineId, RightOfWayId, Type FROM Hierarchy ";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<Hierarchy> _dtoDataReader;

        public HierarchyRepository(IDbCommandFactory commandFactory, IDtoDataReader<Hierarchy> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public Hierarchy Create(Hierarchy entity)
        {
            entity.Id = _commandFactory.InsertRow(Table, new { FolderName = entity.FolderName, HierarchyId = entity.HierarchyId, Level = entity.Level, PipelineId = entity.PipelineId, RightOfWayId = entity.RightOfWayId, Type = entity.Type });
            return entity;
        }

        public void Update(Hierarchy entity)
        {
            _commandFactory.UpdateRow(Table, entity.Id, new { FolderName = entity.FolderName, HierarchyId = entity.HierarchyId, Level = entity.Level, PipelineId = entity.PipelineId, RightOfWayId = entity.RightOfWayId, Type = entity.Type });
        }

        public void Delete(params Guid[] guids)
        {
            _commandFactory.DeleteByIds(Table, guids);
        }

        public Hierarchy[] GetById(params Guid[] guids)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, guids);
        }

        public Hierarchy[] GetWithNullHierarchyId()
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE HierarchyId IS NULL ");
        }

        public Hierarchy[] GetByHierarchyId(Guid guid)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE HierarchyId = @guid ", new { guid });
        }

        public bool CheckExistsByHierarchyId(Guid guid)
        {
            return (int)_commandFactory.ExecuteScalarValue(" SELECT COUNT(*) FROM " + Table + " WHERE HierarchyId = @guid ", new { guid }) > 0;
        }

        /// <summary>
        /// Moves the folders in one folder into another, except the folder ignoreId when given.
        /// </summary>
        public void UpdateHierarchyId(Guid originalHierarchyId, Guid newHierarchyId, Guid? ignoreId = null)
        {
            _commandFactory.ExecuteCommand(" UPDATE " + Table + " SET HierarchyId = @newHierarchyId WHERE HierarchyId = @originalHierarchyId " +
                                           " AND (@ignoreId IS NULL OR Id <> @ignoreId) ", new { originalHierarchyId, newHierarchyId, ignoreId });
        }

        public void DeleteByHierarchyId(Guid hierarchyId)
        {
            _commandFactory.DeleteByIds(Table, new[] { hierarchyId }, "HierarchyId");
        }

        /// <summary>
        /// Null for an empty table.
        /// </summary>
        public int? GetMaxLevel()
        {
            return (int?)_commandFactory.ExecuteScalarValue(" SELECT MAX(Level) FROM " + Table + " ");
        }

        /// <summary>
        /// The names of the folders in one folder, except the folder ignoreId when given.
        /// </summary>
        public string[] GetFoldersByHierarchyId(Guid hierarchyId, Guid? ignoreId = null)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE HierarchyId = @hierarchyId AND (@ignoreId IS NULL OR Id <> @ignoreId) ",
                new { hierarchyId, ignoreId }).Select(x => x.FolderName).ToArray();
        }

        /// <summary>
        /// The folders of the first numLevels levels.
        /// </summary>
        public Hierarchy[] GetByTopLevels(int numLevels)
        {
            return _commandFactory.QueryRows(_dtoDataReader, SelectAll + " WHERE Level <= @numLevels ", new { numLevels });
        }

        public void UpdateHierarchyIdByLevel(int level, Guid newHierarchyId)
        {
            _commandFactory.ExecuteCommand(" UPDATE " + Table + " SET HierarchyId = @newHierarchyId WHERE Level = @level ", new { level, newHierarchyId });
        }
    }
}
