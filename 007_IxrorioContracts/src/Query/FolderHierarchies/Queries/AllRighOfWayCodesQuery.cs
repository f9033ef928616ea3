/*
 * Carries one right-of-way id, which is set only through the constructor and cannot be changed
 * from outside the class.
 */
using System;

namespace Ixrorio.Contracts.Query.FolderHierarchies.Queries
{
    public class AllRighOfWayCodesQuery
    {
        public Guid RightOfWayId { get; private set; }

        public AllRighOfWayCodesQuery(Guid rightOfWayId)
        {
            RightOfWayId = rightOfWayId;
        }
    }
}
