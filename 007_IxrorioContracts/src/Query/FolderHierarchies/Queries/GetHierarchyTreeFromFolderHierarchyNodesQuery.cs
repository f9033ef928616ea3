/*
 * Pairs a query holding a flat array of hierarchy nodes with a result holding a single node.
 */
using Ixrorio.Contracts.Query.FolderHierarchies.Results;

namespace Ixrorio.Contracts.Query.FolderHierarchies.Queries
{
    public class GetHierarchyTreeFromFolderHierarchyNodesQuery
    {
        public FolderHierarchyNodeResult[] Nodes { get; set; }
    }

    public class GetHierarchyTreeFromFolderHierarchyNodesResult
    {
        public FolderHierarchyNodeResult Node { get; set; }
    }
}
