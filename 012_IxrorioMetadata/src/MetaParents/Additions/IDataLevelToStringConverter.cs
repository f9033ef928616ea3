/*
 * Converts a string to a DataLevel value.
 */
namespace Ixrorio.Metadata.MetaParents.Additions
{
    public interface IDataLevelToStringConverter
    {
        DataLevel Convert(string instance);
    }
}
