/*
 * Reads spreadsheet and delimited text files into DataTables whose columns hold strings, and
 * writes DataTables back out, using Aspose.Cells for parsing and saving. Excel reads take two
 * passes over the first sheet, both feeding an ExcelData through a LightCellsDataProcessor. The
 * first pass collects header names; the second keeps data for the requested columns. CSV and TXT
 * input instead loads a whole workbook and exports it as text, optionally filtered by column name.
 * Where CreateStructureForDataLoad or ReadCsvFileStructure runs, headers must be unique and
 * non-blank.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Meldemex.Core.Extensions;
using Aspose.Cells;
using Newtonsoft.Json;
using SaveFormat = Aspose.Cells.SaveFormat;

namespace Ixrorio.Core.Excel
{
    public class ExcelFileService : IExcelFileService
    {
        /// <summary>
        /// Maps a file path to a FileFormat for the path-only overloads.
        /// </summary>
        private readonly IFileFormatService _fileFormatService;

        public ExcelFileService(IFileFormatService fileFormatService)
        {
            _fileFormatService = fileFormatService;
        }

        public DataTable Read(string excelFilePath, FileFormat format, string[] columnNames = null)
        {
            // CSV and TXT skip the header pass; here columnNames only filters the result.
            if (format.IsInList(FileFormat.CSV, FileFormat.TXT))
                return ReadCsvFile(CreateWorkbook(excelFilePath), columnNames);

            // Without names, the header row of the first sheet defines the columns.
            columnNames = columnNames
                          ?? ReadColumnStructure(excelFilePath, format).Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();

            var dataTable = CreateStructureForDataLoad(columnNames);
            // BeginLoadData suspends notifications and constraint checks while rows are added;
            // EndLoadData restores them.
            dataTable.BeginLoadData();

            // The ExcelData is disposed once its rows have been copied.
            using (var excelData = Read(excelFilePath, false, columnNames))

                for (var row = 0; row < excelData.RowCount;
                     row++)
                    dataTable.Rows.Add(TranslateToStringDataTableRow(excelData[row]));

            dataTable.EndLoadData();

            return dataTable;
        }

        public DataTable Read(Stream stream, FileFormat format, string fromIxrorioFilename, string[] columnNames = null)
        {
            if (format.IsInList(FileFormat.CSV, FileFormat.TXT))
                return ReadCsvFile(CreateWorkbook(stream), columnNames);

            if (columnNames == null)
            {
                // The header pass consumes the stream, so its position is saved and restored for
                // the data pass; this requires a seekable stream.
                var startPosition = stream.Position;
                columnNames = ReadColumnStructure(stream, format).Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
                stream.Position = startPosition;
            }

            var excelData = ReadExcelData(stream, false, columnNames);

            // Rejects sheets whose used columns have gaps, naming the source file in the
            // exception.
            if (!excelData.ColumnsAreContiguous())
                throw new ExcelFileNonContiguousColumnsException(fromIxrorioFilename);

            var dataTable = CreateStructureForDataLoad(columnNames);
            dataTable.BeginLoadData();

            for (var row = 0; row < excelData.RowCount; row++)
                dataTable.Rows.Add(TranslateToStringDataTableRow(excelData[row]));

            dataTable.EndLoadData();

            return dataTable;
        }

        private static object[] TranslateToStringDataTableRow(object[] objects)
        {
            return objects.Select(TranslateToStringDataTableValue).ToArray();
        }

        private static object TranslateToStringDataTableValue(object arg)
        {
            // DateTime values become round-trip "o" text so that string columns keep full
            // precision; every other value passes through unchanged.
            return arg is DateTime ? ((DateTime)arg).ToString("o") : arg;
        }

        public DataTable ReadColumnStructure(string excelFilePath, FileFormat format)
        {
            if (format.IsInList(FileFormat.CSV, FileFormat.TXT))
                return ReadCsvFileStructure(new CsvFile(excelFilePath));

            // A structure-only read collects header names without keeping cell data.
            var excelData = Read(excelFilePath, true);

            return CreateStructureForDataLoad(excelData.ColumnNames.ToArray());
        }

        public DataTable ReadColumnStructure(Stream stream, FileFormat format)
        {
            if (format.IsInList(FileFormat.CSV, FileFormat.TXT))
                return ReadCsvFileStructure(new CsvFile(stream));

            var excelData = ReadExcelData(stream, true, null);

            return CreateStructureForDataLoad(excelData.ColumnNames.ToArray());
        }

        public bool SupportsFormat(FileFormat format)
        {
            return format.IsInList(FileFormat.Excel, FileFormat.CSV, FileFormat.TXT);
        }

        public void Write(string excelFilePath, FileFormat format, DataTable content, string excelDateFormatString = null)
        {
            // Creates the target folder first so that Save does not fail on a missing directory.
            excelFilePath.EnsureFolderExists();

            var workbook = new Workbook();
            var worksheet = workbook.Worksheets[0];

            // Used when the caller gives no Excel date format.
            if (excelDateFormatString == null)
                excelDateFormatString = "m/d/yyyy h:mm:ss AM/PM";

            // Writes a header row at the top-left cell, followed by every row and column of
            // content.
            worksheet.Cells.ImportDataTable(content, true, 0, 0, content.Rows.Count, content.Columns.Count, false,
                                            excelDateFormatString);
            try
            {
                workbook.Save(excelFilePath, GetSaveFormat(format));
            }
            catch (IOException exception)
            {
                // A locked file becomes a dedicated export exception; other IO errors are rethrown
                // unchanged.
                if(exception.IsFileBeingUsedByAnotherProcess())
                    throw new ExportFileOpenByAnotherProcessException(excelFilePath);
                throw; 
            }
        }

        public bool IsColumnStructureValid(string excelFilePath, FileFormat format)
        {
            // CSV and TXT take headers from CsvFile; other formats use a structure-only read.
            var columns = format.IsInList(FileFormat.CSV, FileFormat.TXT)
                ? new CsvFile(excelFilePath).Columns
                : Read(excelFilePath, true).ColumnNames.ToArray();
            // Valid when no header is blank and none repeats; for example, A, B, A has length 3
            // but only 2 unique names, so the result is false.
            return columns.Length == UniqueNonEmptyColumns(columns);
        }

        public bool IsColumnStructureValid(string excelFilePath)
        {
            var format = _fileFormatService.GetFileFormat(excelFilePath);

            // An unknown or unsupported format gives false rather than throwing.
            return format != null && SupportsFormat(format) && IsColumnStructureValid(excelFilePath, format);
        }

        public bool SupportsFormat(string excelFilePath)
        {
            var format = _fileFormatService.GetFileFormat(excelFilePath);

            return format != null && SupportsFormat(format);
        }

        private static DataTable CreateStructureForDataLoad(string[] columnNames)
        {
            // Example: A, a single space, B gives length 3 but only 2 non-empty names, so the load
            // is refused before any column is added.
            if (columnNames.Length != UniqueNonEmptyColumns(columnNames))
                throw new IxrorioException("invalid or missing column definition");

            var result = new DataTable();
            foreach (var columnName in columnNames)
                result.Columns.Add(new DataColumn(columnName, typeof(string)));
            return result;
        }

        private static SaveFormat GetSaveFormat(FileFormat format)
        {
            // Excel saves as xlsx, CSV and TXT both save as CSV text, and any other format is
            // unsupported.
            if (format == FileFormat.Excel)
                return SaveFormat.Xlsx;

            if (format.IsInList(FileFormat.CSV, FileFormat.TXT))
                return SaveFormat.CSV;

            throw new NotSupportedException($"ExcelFileService does not support file format {format}.");
        }

        private static ExcelData Read(string qualifiedFileName, bool structureOnly, string[] columnNamesToRetainDataFor = null)
        {
            // The result object is filled by callbacks while the workbook loads.
            var result = structureOnly ? ExcelData.FromStructureOnly() : ExcelData.FromFullDataLoad(columnNamesToRetainDataFor);

            // The workbook is built only to drive the light-cells handler; the options limit
            // loading to sheet index 0 and skip formulas and formatting.
            var workbook = new Workbook(qualifiedFileName,
                                        new LoadOptions(LoadFormat.Auto)
                                        {
                                            LightCellsDataHandler = new LightCellsDataProcessor(result, structureOnly),
                                            LoadDataOptions = new LoadDataOption { SheetIndexes = new[]{0}, ImportFormula = false },
                                            LoadDataAndFormatting = false
                                        });
            return result;
        }

        private static ExcelData ReadExcelData(Stream stream, bool structureOnly, string[] columnNamesToRetainDataFor = null)
        {
            var result = structureOnly ? ExcelData.FromStructureOnly() : ExcelData.FromFullDataLoad(columnNamesToRetainDataFor);

            var workbook = new Workbook(stream,
                                        new LoadOptions(LoadFormat.Auto)
                                        {
                                            LightCellsDataHandler = new LightCellsDataProcessor(result, structureOnly),
                                            LoadDataOptions = new LoadDataOption { SheetIndexes = new[] { 0 }, ImportFormula = false },
                                            LoadDataAndFormatting = false
                                        });

            return result;
        }
        
        private static DataTable ReadCsvFile(Workbook workbook, string[] columnNames)
        {
            var worksheet = workbook.Worksheets[0];
            // MaxRow and MaxColumn are zero-based indexes, so adding one gives counts; when both
            // come out as 0, an empty table is returned.
            var maxRow = worksheet.Cells.MaxRow + 1;
            var maxColumn = worksheet.Cells.MaxColumn + 1;
            if (maxRow == 0 || maxColumn == 0)
                return new DataTable();
            // Input is capped at 1048576 rows, the row limit of an xlsx worksheet.
            if (maxRow > 1048576)
                throw new Exception("You may not have more than {0} rows in your import file.".FormatWith(1048576));

            // Exports every cell as text, using the first row as the header.
            var dataTable = worksheet.Cells.ExportDataTableAsString(0, 0, maxRow, maxColumn, true);

            // First row is the column names.
            for (var column = 0; column < dataTable.Columns.Count; column++)
                dataTable.Columns[column].ColumnName = worksheet.Cells[0, column].Value.ToString().Trim();

            if (columnNames != null && columnNames.Any())
            {
                // Matching is case-insensitive because both sides are upper-cased; requested names
                // that the file lacks are simply absent from the result.
                var columnNamesUpper = columnNames.Select(x => x.ToUpper()).ToSet();
                // Walks backwards so RemoveAt does not shift columns not yet visited. Example:
                // columns Id, Name and Notes filtered by id and notes leave Id and Notes.
                for (var index = dataTable.Columns.Count - 1; index >= 0; index--)
                    if (!columnNamesUpper.Contains(dataTable.Columns[index].ColumnName.ToUpper()))
                        dataTable.Columns.RemoveAt(index);
            }

            return dataTable;
        }

        private static Workbook CreateWorkbook(Stream stream)
        {
            
                // Uses the CSV load format with formatting loaded; TXT files go through the same
                // parser.
                var options = new LoadOptions(LoadFormat.Csv)
                {
                    LoadDataAndFormatting = true
                };

                return new Workbook(stream, options);
        }
        
        private static Workbook CreateWorkbook(string excelFilePath)
        {

            var options = new LoadOptions(LoadFormat.Csv)
            {
                LoadDataAndFormatting = true
            };

            return new Workbook(excelFilePath, options);
        }

        private static DataTable ReadCsvFileStructure(CsvFile file)
        {
            var result = new DataTable();
            // Blank or repeated headers are rejected with the same message as the Excel path.
            if (file.Columns.Length != UniqueNonEmptyColumns(file.Columns))
                throw new IxrorioException("invalid or missing column definition");
            foreach (var column in file.Columns)
                result.Columns.Add(column);
            return result;
        }

        private static int UniqueNonEmptyColumns(System.Collections.Generic.IEnumerable<string> columns)
        {
            // Counts distinct names after dropping null or whitespace ones; the comparison is
            // case-sensitive, so A and a count as two.
            return columns.Where(c => !string.IsNullOrWhiteSpace(c)).Distinct().Count();
        }
    }
}
