namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary
{
    /// <summary>
    /// The summary theme last used for a report.
    /// </summary>
    public class SummaryTheme
    {
    }
}
