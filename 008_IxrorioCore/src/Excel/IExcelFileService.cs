/*
 * Reads spreadsheet files into DataTables from a path or a stream, inspects or validates their
 * column structure, checks format support, and writes a DataTable out. FileFormat selects the file
 * type in most overloads, and columnNames and the date format string are optional.
 */
using System.Data;
using System.IO;

namespace Ixrorio.Core.Excel {
    public interface IExcelFileService {
        DataTable Read(string excelFilePath, FileFormat format, string[] columnNames = null);
        DataTable Read(Stream stream, FileFormat format, string fromIxrorioFilename, string[] columnNames = null);
        DataTable ReadColumnStructure(string excelFilePath, FileFormat format);
        DataTable ReadColumnStructure(Stream stream, FileFormat format);

        bool SupportsFormat(string excelFilePath);
        bool SupportsFormat(FileFormat format);

        void Write(string excelFilePath, FileFormat format,
            DataTable content, string excelDateFormatString = null);

        bool IsColumnStructureValid(string excelFilePath, FileFormat format);
        bool IsColumnStructureValid(string excelFilePath);
    }
}
