// Stand-in for Aspose.Cells (paid; not used), handing on to ClosedXML 0.105.1 (MIT).
// Only the members the project calls are here, written from its callers.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Aspose.Cells
{
    /// <summary>
    /// The cells of one sheet, kept by zero-based row and column. Only cells holding a value are kept,
    /// and a sheet loaded from CSV is not held to an xlsx sheet's row limit.
    /// </summary>
    public class Cells
    {
        private readonly SortedDictionary<int, SortedDictionary<int, Cell>> _rows = new SortedDictionary<int, SortedDictionary<int, Cell>>();

        /// <summary>The last row holding a value, zero-based; -1 when the sheet is empty.</summary>
        public int MaxRow => _rows.Count == 0 ? -1 : _rows.Keys.Last();

        /// <summary>The last column holding a value in any row, zero-based; -1 when the sheet is empty.</summary>
        public int MaxColumn => _rows.Count == 0 ? -1 : _rows.Values.Max(row => row.Keys.Last());

        /// <summary>The cell at a position; a blank cell (Value null) where nothing is kept.</summary>
        public Cell this[int row, int column] =>
            _rows.TryGetValue(row, out var cells) && cells.TryGetValue(column, out var cell)
                ? cell
                : new Cell(row, column, null, null);

        /// <summary>
        /// Writes rowNumber rows and columnNumber columns of the table from (firstRow, firstColumn),
        /// after a row of column names when isFieldNameShown, over what is there (the callers pass
        /// insertRows false). dateFormatString is the number format given to the values of DateTime
        /// columns.
        /// </summary>
        public void ImportDataTable(DataTable dataTable, bool isFieldNameShown, int firstRow, int firstColumn, int rowNumber, int columnNumber,
                                    bool insertRows, string dateFormatString)
        {
            var row = firstRow;
            if (isFieldNameShown)
            {
                for (var column = 0; column < columnNumber; column++)
                    Put(new Cell(row, firstColumn + column, dataTable.Columns[column].ColumnName, null));
                row++;
            }

            for (var index = 0; index < rowNumber; index++, row++)
            {
                var dataRow = dataTable.Rows[index];
                for (var column = 0; column < columnNumber; column++)
                {
                    var dataColumn = dataTable.Columns[column];
                    var format = dataColumn.DataType == typeof(DateTime) ? dateFormatString : null;
                    Put(new Cell(row, firstColumn + column, ToCellValue(dataRow[column]), format));
                }
            }
        }

        /// <summary>
        /// A table of string columns over totalRows rows and totalColumns columns from
        /// (firstRow, firstColumn), each value as its cell shows it (DBNull where the cell is blank).
        /// With exportColumnName the first row gives the column names and the data starts on the row
        /// after it.
        /// </summary>
        public DataTable ExportDataTableAsString(int firstRow, int firstColumn, int totalRows, int totalColumns, bool exportColumnName)
        {
            var table = new DataTable();
            for (var column = 0; column < totalColumns; column++)
            {
                var name = exportColumnName ? this[firstRow, firstColumn + column].StringValue : null;
                table.Columns.Add(name, typeof(string));
            }

            table.BeginLoadData();
            for (var row = exportColumnName ? firstRow + 1 : firstRow; row < firstRow + totalRows; row++)
            {
                var values = new object[totalColumns];
                for (var column = 0; column < totalColumns; column++)
                {
                    var cell = this[row, firstColumn + column];
                    values[column] = cell.Value == null ? (object)DBNull.Value : cell.StringValue;
                }

                table.Rows.Add(values);
            }

            table.EndLoadData();
            return table;
        }

        /// <summary>Keeps a cell holding a value; a blank cell is not kept.</summary>
        internal void Put(Cell cell)
        {
            if (cell.Value == null) return;
            if (!_rows.TryGetValue(cell.Row, out var cells))
            {
                cells = new SortedDictionary<int, Cell>();
                _rows.Add(cell.Row, cells);
            }

            cells[cell.Column] = cell;
        }

        /// <summary>The kept cells row by row, in order.</summary>
        internal IEnumerable<KeyValuePair<int, IEnumerable<Cell>>> Rows =>
            _rows.Select(row => new KeyValuePair<int, IEnumerable<Cell>>(row.Key, row.Value.Values));

        private static object ToCellValue(object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                    return null;
                case string _:
                case bool _:
                case DateTime _:
                case TimeSpan _:
                case sbyte _:
                case byte _:
                case short _:
                case ushort _:
                case int _:
                case uint _:
                case long _:
                case ulong _:
                case float _:
                case double _:
                case decimal _:
                    return value;
                default:
                    return Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
            }
        }
    }
}
