/*
 * Links a series to its chain; PreviousSeriesId is nullable, so a series may have no predecessor.
 */
using System;

namespace Ixrorio.Contracts.Query.Facilities.Primitives
{
    public class SeriesChainData
    {
        public Guid SeriesId { get; set; }
        public Guid? PreviousSeriesId { get; set; }
        public Guid ChainId { get; set; }
    }
}
