using System;
using System.Linq;
using Meldemex.Core.Data;
using Ixrorio.Metadata.Persistance;

namespace Ixrorio.Metadata.Hierarchy
{
    /// <summary>
    /// Reads and moves the folders of the Hierarchy table in bulk.
    /// </summary>
    public class BulkHierarchyRepository : IBulkHierarchyRepository
    {
        private const string Table = "Hierarchy";

        private readonly IDbCommandFactory _commandFactory;
        private readonly IDtoDataReader<Hierarchy> _dtoDataReader;

        public BulkHierarchyRepository(IDbCommandFactory commandFactory, IDtoDataReader<Hierarchy> dtoDataReader)
        {
            _commandFactory = commandFactory;
            _dtoDataReader = dtoDataReader;
        }

        public Hierarchy[] GetAll()
        {
            return _commandFactory.QueryRows(_dtoDataReader, " SELECT FolderName, HierarchyId, Id, Level, PipelineId, RightOfWayId, Type FROM Hierarchy ");
        }

        /// <summary>
        /// Moves the folders in each of the given folders into one folder, one command per folder.
        /// </summary>
        public void UpdateMultiHierarchyId(Guid[] originalHierarchyIds, Guid newHierarchyId)
        {
            foreach (var originalHierarchyId in originalHierarchyIds)
            {
                _commandFactory.ExecuteCommand(" UPDATE " + Table + " SET HierarchyId = @newHierarchyId WHERE HierarchyId = @originalHierarchyId ",
                    new { originalHierarchyId, newHierarchyId });
            }
        }

        /// <summary>
        /// The ids of the folders in the given folders.
        /// </summary>
        public Guid[] GetIdsByHierarchyId(params Guid[] hierarchyIds)
        {
            return _commandFactory.QueryByIds(_dtoDataReader, Table, hierarchyIds, "HierarchyId").Select(x => x.Id).ToArray();
        }
    }
}
