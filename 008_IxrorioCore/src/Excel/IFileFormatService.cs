/*
 * Maps a file path to a FileFormat value.
 */
namespace Ixrorio.Core.Excel {
    public interface IFileFormatService {
        FileFormat GetFileFormat(string filePath);
    }
}
