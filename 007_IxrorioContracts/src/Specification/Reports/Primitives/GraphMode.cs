/*
 * Whether a graph is plotted against distance or time.
 */
namespace Ixrorio.Contracts.Specification.Reports.Primitives
{
    public enum GraphMode
    {
        Distance,
        Time
    }
}
