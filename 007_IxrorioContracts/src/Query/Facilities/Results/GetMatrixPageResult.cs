/*
 * Holds one page of rows as arrays of untyped cell values.
 */
namespace Ixrorio.Contracts.Query.Facilities.Results
{
    public class GetMatrixPageResult
    {
        public object[][] Rows { get; set; }
    }
}
