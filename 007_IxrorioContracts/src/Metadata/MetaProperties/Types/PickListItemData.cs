/*
 * One pick-list entry: key, display text, a deprecation date held as a string, and a filter.
 */
namespace Ixrorio.Contracts.Metadata.MetaProperties.Types
{
    public class PickListItemData
    {
        public string Key { get; set; }
        public string Display { get; set; }
        public string DeprecationDate { get; set; }
        public Ixrorio.Contracts.Query.Filters.Primitives.FilterData FilterData { get; set; }
    }
}
