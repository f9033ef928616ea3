/*
 * Serializable paging descriptor: total item count plus how many items to skip and take.
 */
namespace Ixrorio.DataViewer.Domain.Tracking
{
    [System.Serializable]
    public class PagedDataInfo
    {
        public int Total { get; set; }
        public int Skip { get; set; }
        public int Take { get; set; }
    }
}
