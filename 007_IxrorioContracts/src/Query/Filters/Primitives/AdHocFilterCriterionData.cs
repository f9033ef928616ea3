/*
 * Adds no members; it differs from FilterCriterionData only by its runtime type.
 */
namespace Ixrorio.Contracts.Query.Filters.Primitives
{
    public class AdHocFilterCriterionData : FilterCriterionData
    {
    }
}
