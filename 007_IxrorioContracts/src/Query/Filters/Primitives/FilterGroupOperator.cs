/*
 * Operator that joins the filters within a group; And is the zero default.
 */
namespace Ixrorio.Contracts.Query.Filters.Primitives
{
    public enum FilterGroupOperator
    {
        And,
        Or,
        Exception
    }
}
