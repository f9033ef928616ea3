/*
 * Bulk hierarchy updates: moves several hierarchy ids onto one new id, and lists record ids for
 * given hierarchy ids.
 */
using Ixrorio.Core.Domain;
using System;

namespace Ixrorio.Metadata.Hierarchy
{
    public interface IBulkHierarchyRepository : IBulkEntityRepository<Hierarchy>
    {
        void UpdateMultiHierarchyId(Guid[] originalHierarchyIds, Guid newHierarchyId);
        Guid[] GetIdsByHierarchyId(params Guid[] hierarchyIds);
    }
}
