namespace Ixrorio.Contracts.Specification.Reports.Primitives
{
    /// <summary>
    /// The sort theme last used for a report.
    /// </summary>
    public class SortTheme
    {
    }
}
