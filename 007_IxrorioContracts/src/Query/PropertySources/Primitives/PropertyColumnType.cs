/*
 * Kinds of column a property source can expose, from plain strings to enum selections.
 */
namespace Ixrorio.Contracts.Query.PropertySources.Primitives
{
    public enum PropertyColumnType
    {
        String,
        Bool,
        EditDefaultValue,
        EditExpression,
        EnumSelection
    }
}
