/*
 * Exception carrying the path of an export target that another process holds open, with a message
 * naming that file.
 */
using System;

namespace Ixrorio.Core.Excel
{
    public class ExportFileOpenByAnotherProcessException : Exception
    {
        public ExportFileOpenByAnotherProcessException(string excelFilePath) : base("The following file is open in another process and cannot be overwritten: " + excelFilePath)
        {
            ExcelFilePath = excelFilePath;
        }

        public string ExcelFilePath { get; set; }
    }
}
