/*
 * Asks for PageSize rows from the named paging table, starting at StartingRowNumber.
 */
namespace Ixrorio.Contracts.Query.Facilities.Queries
{
    public class GetMatrixPageQuery
    {
        public string PagingTableName { get; set; }
        public int PageSize { get; set; }
        public int StartingRowNumber { get; set; }
    }
}
