/*
 * Kinds of folder hierarchy nodes, numbered from 1, so 0 names no kind.
 */
namespace Ixrorio.Contracts.Query.FolderHierarchies.Primitives
{
    public enum FolderHierarchyNodeTypes
    {
        Pipeline = 1,
        RightOfWay = 2,
        Folder = 3,
        Root = 4,
    }
}
