/*
 * Behavior class of a filter operator: normal, between-style or value-inferred.
 */
namespace Ixrorio.Contracts.Query.Filters.Primitives
{
    public enum FilterOperatorBehaviorType
    {
        Normal,
        Between,
        ValueInfered
    }
}
