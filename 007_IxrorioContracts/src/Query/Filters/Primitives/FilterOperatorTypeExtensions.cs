/*
 * Adds ToOperator, which returns the shared FilterOperatorFactory table entry or throws
 * ArgumentException.
 */
namespace Ixrorio.Contracts.Query.Filters.Primitives
{
    public static class FilterOperatorTypeExtensions
    {
        public static FilterOperatorData ToOperator(this FilterOperator filterOperator)
        {
            return FilterOperatorFactory.Convert(filterOperator);
        }
    }
}
