/*
 * Contract that decides whether the file at a path is a data file.
 */
namespace Ixrorio.DataViewer.FileIO
{
    public interface IDatFileVerification
    {
        bool IsDatFile(string filePath);
    }
}
