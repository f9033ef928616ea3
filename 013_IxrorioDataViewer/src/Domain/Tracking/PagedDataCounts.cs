/*
 * Page sizes for paged data; each member's numeric value is its row count.
 */
namespace Ixrorio.DataViewer.Domain.Tracking
{
    public enum PagedDataCounts
    {
        _50 = 50,
        _100 = 100,
        _150 = 150,
        _200 = 200
    }
}
