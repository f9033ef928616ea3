/*
 * Carries a single user id and nothing else.
 */
using System;

namespace Ixrorio.Contracts.Query.FolderHierarchies.Queries
{
    public class GetExpandedPipelinesQuery
    {
        public Guid UserId { get; set; }
    }
}
