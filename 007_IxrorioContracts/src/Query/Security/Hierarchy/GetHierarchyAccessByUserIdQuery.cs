/*
 * Query by user profile id, whose result lists hierarchy security rights, each holding just a
 * hierarchy id.
 */
using System;
using System.Collections.Generic;

namespace Ixrorio.Contracts.Query.Security.Hierarchy
{
    public class GetHierarchyAccessByUserIdQuery
    {
        public Guid UserProfileId { get; set; }
    }

    public class GetHierarchyAccessByUserIdQueryResult
    {
        /// <summary>
        /// Starts with an empty list so callers can add without a null check, though the public
        /// setter can still replace it.
        /// </summary>
        public GetHierarchyAccessByUserIdQueryResult()
        {
            HierarchySecurityRights = new List<HierarchySecurityRight>();
        }

        public IList<HierarchySecurityRight> HierarchySecurityRights { get; set; }
    }

    public class HierarchySecurityRight
    {
        public Guid HierarchyId { get; set; }
    }
}
