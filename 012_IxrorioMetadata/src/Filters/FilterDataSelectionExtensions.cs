using System.Linq;
using Ixrorio.Contracts.Query.Filters.Primitives;

namespace Ixrorio.Metadata.Filters
{
    /// <summary>
    /// The groups of a filter that hold selected criteria, each with only those criteria.
    /// </summary>
    public static class FilterDataSelectionExtensions
    {
        public static FilterGroupData[] GetSelectedFilterGroupData(this FilterData filterData, IMetaPropertyProviderModel metaPropertyProviderModel, bool includeUnselected)
        {
            return (filterData.Groups ?? new FilterGroupData[0])
                .Select(g => new FilterGroupData { GroupOperator = g.GroupOperator, Header = g.Header, Criteria = (g.Criteria ?? new FilterCriterionData[0]).Where(c => includeUnselected || c.IsSelected || c.AlwaysOn).ToArray() })
                .Where(g => g.Criteria.Length > 0)
                .ToArray();
        }
    }
}
