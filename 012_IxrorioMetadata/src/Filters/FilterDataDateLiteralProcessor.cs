using System;
using System.Linq;
using Ixrorio.Contracts.Query.Filters.Primitives;

namespace Ixrorio.Metadata.Filters
{
    /// <summary>
    /// Rewrites the literal values of both arguments of every criterion through the formatter.
    /// </summary>
    public class FilterDataDateLiteralProcessor : IFilterDataDateLiteralProcessor
    {
        private readonly IDateLiteralIsoDateFormatter _formatter;

        public FilterDataDateLiteralProcessor(IDateLiteralIsoDateFormatter formatter)
        {
            _formatter = formatter;
        }

        public void ProcessDateLiteralValuesToIsoDate(FilterData filterData)
        {
            Process(filterData, _formatter.FormatAsIsoDate);
        }

        public void ProcessDateLiteralValuesToShortDate(FilterData filterData)
        {
            Process(filterData, _formatter.ParseIsoDateIntoShortDate);
        }

        private static void Process(FilterData filterData, Func<string, string> format)
        {
            var arguments = (filterData?.Groups ?? new FilterGroupData[0])
                .SelectMany(g => g.Criteria ?? new FilterCriterionData[0])
                .SelectMany(c => new[] { c.ArgumentValue1, c.ArgumentValue2 })
                .Where(a => a?.LiteralValue != null);
            foreach (var argument in arguments)
            {
                argument.LiteralValue = format(argument.LiteralValue);
            }
        }
    }
}
