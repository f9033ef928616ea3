/*
 * Converts date literals inside a passed FilterData to ISO or short dates, returning nothing.
 */
using Ixrorio.Contracts.Query.Filters.Primitives;


namespace Ixrorio.Metadata.Filters
{
    public interface IFilterDataDateLiteralProcessor
    {
        void ProcessDateLiteralValuesToIsoDate(FilterData filterData);
        void ProcessDateLiteralValuesToShortDate(FilterData filterData);
    }
}
