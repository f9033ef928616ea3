/*
 * Carries a hierarchy id and its parent hierarchy id, both set by the constructor and publicly
 * settable afterwards.
 */
using System;

namespace Ixrorio.Contracts.Query.FolderHierarchies.Queries
{
    public class HierarchyFolderNamesQuery
    {
        public Guid HierarchyId { get; set; }

        public Guid ParentHierarchyId { get; set; }

        public HierarchyFolderNamesQuery(Guid hierarchyId, Guid parentHierarchyId)
        {
            HierarchyId = hierarchyId;
            ParentHierarchyId = parentHierarchyId;
        }
    }
}
