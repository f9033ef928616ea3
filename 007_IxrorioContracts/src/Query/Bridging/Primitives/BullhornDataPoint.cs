/*
 * Holds only the 64-bit numeric id of a data point.
 */
namespace Ixrorio.Contracts.Query.Bridging.Primitives
{
    public class BullhornDataPoint
    {
        public long Id { get; set; }
    }
}
