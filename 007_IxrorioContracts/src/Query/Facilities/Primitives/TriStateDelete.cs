/*
 * Selects deleted, non-deleted or all records; AllRecords, not NotSet, is the zero default.
 */
namespace Ixrorio.Contracts.Query.Facilities.Primitives
{
    public enum TriStateDelete
    {
        AllRecords,
        DeletedOnly,
        NonDeletedOnly,
        NotSet
    }
}
