/*
 * Whether latest detail is taken before or after summation filters; the zero default names
 * neither.
 */
namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    public enum LatestDetailMode
    {
        BeforeSummationFilters = 1,
        AfterSummationFilters = 2
    }
}
