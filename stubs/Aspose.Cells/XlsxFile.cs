// Stand-in for Aspose.Cells (paid; not used), handing on to ClosedXML 0.105.1 (MIT).
// Reads and writes xlsx through ClosedXML for Workbook.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ClosedXML.Excel;

namespace Aspose.Cells
{
    internal static class XlsxFile
    {
        /// <summary>
        /// Each sheet by name with its rows of non-blank cells, zero-based and in order. Formula cells
        /// give the value last saved in the file. The rows are read as they are enumerated.
        /// </summary>
        internal static IEnumerable<KeyValuePair<string, IEnumerable<KeyValuePair<int, IEnumerable<Cell>>>>> Read(Stream stream)
        {
            using (var workbook = new XLWorkbook(stream))
                foreach (var sheet in workbook.Worksheets.OrderBy(s => s.Position))
                    yield return new KeyValuePair<string, IEnumerable<KeyValuePair<int, IEnumerable<Cell>>>>(sheet.Name, ReadRows(sheet));
        }

        internal static void Write(Stream stream, IEnumerable<Worksheet> sheets)
        {
            using (var workbook = new XLWorkbook())
            {
                foreach (var sheet in sheets)
                {
                    var xlSheet = workbook.Worksheets.Add(sheet.Name);
                    foreach (var row in sheet.Cells.Rows)
                        foreach (var cell in row.Value)
                        {
                            var xlCell = xlSheet.Cell(cell.Row + 1, cell.Column + 1);
                            xlCell.Value = XLCellValue.FromObject(cell.Value, CultureInfo.CurrentCulture);
                            if (!string.IsNullOrEmpty(cell.NumberFormat))
                                xlCell.Style.NumberFormat.Format = cell.NumberFormat;
                        }
                }

                workbook.SaveAs(stream);
            }
        }

        private static IEnumerable<KeyValuePair<int, IEnumerable<Cell>>> ReadRows(IXLWorksheet sheet)
        {
            // One pass over the used cells, which come row by row, is much faster than asking each
            // used row for its cells.
            var rowIndex = -1;
            List<Cell> cells = null;
            foreach (var xlCell in sheet.CellsUsed())
            {
                var value = ToObject(xlCell.CachedValue);
                if (value == null)
                    continue;

                var address = xlCell.Address;
                if (address.RowNumber - 1 != rowIndex)
                {
                    if (cells != null)
                        yield return new KeyValuePair<int, IEnumerable<Cell>>(rowIndex, cells);
                    rowIndex = address.RowNumber - 1;
                    cells = new List<Cell>();
                }

                cells.Add(new Cell(rowIndex, address.ColumnNumber - 1, value, null));
            }

            if (cells != null)
                yield return new KeyValuePair<int, IEnumerable<Cell>>(rowIndex, cells);
        }

        private static object ToObject(XLCellValue value)
        {
            switch (value.Type)
            {
                case XLDataType.Boolean:
                    return value.GetBoolean();
                case XLDataType.Number:
                    return value.GetNumber();
                case XLDataType.Text:
                    return value.GetText();
                case XLDataType.DateTime:
                    return value.GetDateTime();
                case XLDataType.TimeSpan:
                    return value.GetTimeSpan();
                case XLDataType.Error:
                    return value.ToString(CultureInfo.CurrentCulture);
                default:
                    return null;
            }
        }
    }
}
