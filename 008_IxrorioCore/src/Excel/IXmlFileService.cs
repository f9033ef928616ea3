/*
 * XML counterpart of the Excel service: a format check, plus DataTable read and write by path.
 */
using System.Data;

namespace Ixrorio.Core.Excel {
    public interface IXmlFileService {
        bool SupportsFormat(FileFormat format);
        DataTable Read(string filePath);
        void Write(string filePath, DataTable content);
    }
}
