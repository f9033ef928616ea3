/*
 * Finds a format by matching the path's extension, ignoring case, against each format's "*.ext"
 * patterns. A null path or no match gives null, and the first match in GetAll order wins.
 */
using Meldemex.Core.Extensions;
using System.IO;
using System.Linq;

namespace Ixrorio.Core.Excel
{
    public class FileFormatService : IFileFormatService
    {
        public FileFormat GetFileFormat(string filePath)
        {
            var extension = Path.GetExtension(filePath);
            if (extension == null) return null;
            return
                FileFormat.GetAll()
                    .FirstOrDefault(
                        x => x.FilenameExtensions.Any(f => f.ToUpper() == "*{0}".FormatWith(extension.ToUpper())));
        }
    }
}
