/*
 * Queries and updates hierarchy records by hierarchy id or by level, including records that have
 * no hierarchy id.
 */
using System;
using Ixrorio.Core.Domain;


namespace Ixrorio.Metadata.Hierarchy
{
    public interface IHierarchyRepository : IEntityRepository<Hierarchy>
    {
        Hierarchy[] GetWithNullHierarchyId();
        Hierarchy[] GetByHierarchyId(Guid guid);
        bool CheckExistsByHierarchyId(Guid guid);
        /// <summary>
        /// ignoreId is optional and defaults to null, as in GetFoldersByHierarchyId.
        /// </summary>
        void UpdateHierarchyId(Guid originalHierarchyId, Guid newHierarchyId, Guid? ignoreId = null);

        void DeleteByHierarchyId(Guid hierarchyId);
        /// <summary>
        /// The result is nullable, so a maximum level may be absent.
        /// </summary>
        int? GetMaxLevel();
        string[] GetFoldersByHierarchyId(Guid hierarchyId, Guid? ignoreId = null);
        Hierarchy[] GetByTopLevels(int numLevels);

        void UpdateHierarchyIdByLevel(int level, Guid newHierarchyId);
    }
}
