/*
 * Defines a graph as a mode, its bands and a starting height magnification.
 */
namespace Ixrorio.Contracts.Specification.Reports.Primitives
{
    public class GraphTheme
    {
        public GraphMode GraphMode { get; set; }
        public GraphBand[] Bands { get; set; }
        public decimal StartingHeightMagnification { get; set; }
    }
}
