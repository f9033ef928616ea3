namespace Ixrorio.Contracts.Specification.OutputSpecification.Primitives
{
    /// <summary>
    /// A region of a data-entry list.
    /// </summary>
    public class DataEntryRegionListItem
    {
    }
}
