namespace Ixrorio.Contracts.Metadata
{
    /// <summary>
    /// Column data type used when adding metadata.
    /// </summary>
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
        NChar,
        Integer = Int,
        BigInteger = BigInt,
        Boolean = Bit,
        DateTime = DateTime2,
        String = NvarChar,
        Text = NvarCharMax,
        Guid = UniqueIdentifier
    }
}
