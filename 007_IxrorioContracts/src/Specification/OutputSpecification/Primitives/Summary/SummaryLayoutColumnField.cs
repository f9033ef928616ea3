namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary
{
    /// <summary>
    /// Part of a summary layout that its themes store and serialize as a whole.
    /// </summary>
    public class SummaryLayoutColumnField
    {
    }
}
