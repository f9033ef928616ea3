/*
 * Contract that parses text into a bool and reports whether parsing succeeded.
 */
namespace Ixrorio.DataViewer.FileIO
{
    public interface IBooleanValueParser
    {
        bool TryParse(string value, out bool boolValue);
    }
}
