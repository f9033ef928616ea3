/*
 * Pairs a crawl status with a result of type T; both can be read and set freely.
 */
using System.Diagnostics.CodeAnalysis;

namespace Meldemex.Core.Collections
{
    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
    public class CrawlResult<T>
    {
        #region Public Properties

        public CrawlStatus Status { get; set; }
        public T Result { get; set; }

        #endregion
    }
}
