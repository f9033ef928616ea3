/*
 * Seven property data types with implicit values 0 through 6, Character to Integer.
 */
namespace Ixrorio.Contracts.Domain.PropertySources.Primitives
{
    public enum PropertyDataType
    {
        Character,
        Numeric,
        Date,
        Logical,
        Memo,
        DateTime2,
        Integer
    }
}
