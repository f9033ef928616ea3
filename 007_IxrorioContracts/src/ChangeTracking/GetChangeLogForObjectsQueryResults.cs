/*
 * Wraps one page of change log results together with the query that produced them and the paging
 * totals. Every value is set once in the constructor, and the private setters keep callers outside
 * the class from changing it.
 */
using System;

namespace Ixrorio.Contracts.ChangeTracking
{
    public class GetChangeLogForObjectsQueryResults
    {
        public GetChangeLogForObjectsQueryResults(GetChangeLogForObjectsQuery query, Int64 totalCount, Int32 totalPages, Int32 pageIndex, Int64 rowsInCurrentPage, GetChangeLogForObjectsQueryDto[] records)
        {
            // Stores each argument as given; nothing checks for null or that the counts agree with
            // the records array.
            this.Query = query;
            this.TotalCount = totalCount;
            this.TotalPages = totalPages;
            this.PageIndex = pageIndex;
            this.RowsInCurrentPage = rowsInCurrentPage;
            this.Records = records;
        }

        public GetChangeLogForObjectsQuery Query { get; private set; }

        public Int64 TotalCount { get; private set; }

        public Int32 TotalPages { get; private set; }

        public Int32 PageIndex { get; private set; }

        public Int64 RowsInCurrentPage { get; private set; }

        public GetChangeLogForObjectsQueryDto[] Records{ get; private set; }
    }
}
