/*
 * Exception carrying the path of a spreadsheet whose column headers have gaps, with a message
 * asking to fill the header or remove the column.
 */
namespace Ixrorio.Core.Excel
{
    using System;

    public class ExcelFileNonContiguousColumnsException : Exception
    {
        public ExcelFileNonContiguousColumnsException(string excelFilePath)
            : base("File " + excelFilePath + " contains non-contiguous column headers. Fix the missing header or remove the unused column.")
        {
            ExcelFilePath = excelFilePath;
        }

        public string ExcelFilePath { get; set; }
    }
}
