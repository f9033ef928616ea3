/*
 * Data types an added item can take; NotSet is the zero default and means no type has been chosen.
 */
namespace Ixrorio.Contracts.Metadata
{
    public enum AddType
    {
        NotSet,
        UniqueIdentifier,
        DateTime2,
        Date,
        Int,
        NvarChar,
        BigInt,
        Bit,
        Xml,
        Decimal,
        NvarCharMax,
        NChar
    }
}
