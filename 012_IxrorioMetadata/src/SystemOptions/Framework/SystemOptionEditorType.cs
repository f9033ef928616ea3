/*
 * Lists seven editor kinds. NotSpecified comes first, so it is the default value of the enum.
 */
namespace Ixrorio.Metadata.SystemOptions.Framework
{
    public enum SystemOptionEditorType
    {
        NotSpecified,
        String,
        Decimal,
        Int,
        DateTime,
        Password,
        Bool
    }
}
