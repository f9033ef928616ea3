/*
 * Collects the first row of a sheet as headers and, unless built for structure only, the values of
 * a chosen subset of columns from later rows, fed one cell at a time through HandleCell. Each data
 * cell's sheet column is mapped through its header name to a position in the requested name list,
 * and the cell is dropped if there is no match. Rows build up in a dictionary keyed by row. The
 * first read through RowCount or the indexer freezes them into an ordered array, so all cells
 * should be handled before reading.
 */
using Meldemex.Core.Extensions;
using Aspose.Cells;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ixrorio.Core.Excel
{
    public class ExcelData : IDisposable
    {
        private readonly List<string> _headers = new List<string>();
        private readonly List<string> _columnNamesToRetainDataFor;
        private readonly List<int> _columnNumbers = new List<int>();
        private readonly AutoCache<string, int> _nameToIndexCache;
        private readonly IDictionary<int, object[]> _dataLoadColumnMatrix = new Dictionary<int, object[]>();
        private readonly AutoCache<int, int> _reverseLookupOriginalColumnToSubsetColumn;
        private readonly bool _structureOnly;
        private object[][] _dataReadColumnMatrix;
        private ExcelData(string[] columnNamesToRetainDataFor, bool structureOnly)
        {
            _columnNamesToRetainDataFor = columnNamesToRetainDataFor.ToList();
            _structureOnly = structureOnly;
            _nameToIndexCache = new AutoCache<string, int>(x =>
            {
                var index = _columnNamesToRetainDataFor.IndexOf(x);
                // An exact match is tried first, then a case-insensitive, trimmed one, so a header
                // " Depth " matches a requested "depth"; if neither matches the result is -1.
                if (index < 0) index = _columnNamesToRetainDataFor.FindIndex(y => y.ToLower().Trim() == x.ToLower().Trim());
                return index;
            });
            // Maps a sheet column to a subset position. Columns past the last header give -1;
            // others go through the header's name, so header "Depth" at column 3 with requested
            // names {"Id","Depth"} gives 1. Results are cached, so the headers must be read before
            // any data cell.
            _reverseLookupOriginalColumnToSubsetColumn = new AutoCache<int, int>(x => x > _headers.Count - 1 ? -1 : _nameToIndexCache[_headers[x]]);
        }

        public IEnumerable<string> ColumnNames => _structureOnly ? _headers.ToArray() : _columnNamesToRetainDataFor.ToArray();

        public bool ColumnsAreContiguous()
        {
            if (!_columnNumbers.Any()) throw new InvalidOperationException("ExcelData has not yet been initialized");
            // With distinct columns counted from zero, the largest is below the count only when
            // none is skipped: columns 0,1,2 give 2 < 3, true; columns 0,2 give 2 < 2, false.
            return _columnNumbers.Max() < _columnNumbers.Count;
        }

        public int RowCount => _structureOnly ? 0 : GetDataReadMatrix().Length;

        private int ColumnCount => _structureOnly ? _headers.Count : _columnNamesToRetainDataFor.Count;

        public object[] this[int row] => _structureOnly ? null : GetDataReadMatrix()[row];

        private object[][] GetDataReadMatrix()
        {
            if (_dataReadColumnMatrix == null)
            {
                // Rows are ordered by key and the keys are dropped, so a row with no retained
                // cells leaves no gap and output row i is not always sheet row i+1.
                _dataReadColumnMatrix = _dataLoadColumnMatrix.OrderBy(x => x.Key).Select(x => x.Value).ToArray();
                _dataLoadColumnMatrix.Clear();
            }

            return _dataReadColumnMatrix;
        }

        public static ExcelData FromFullDataLoad(string[] columnNamesToRetainDataFor)
        {
            if (columnNamesToRetainDataFor == null || !columnNamesToRetainDataFor.Any())
            {
                throw new InvalidOperationException(
                    "You may not blindly request data for all columns.  You must either make a request for structure,or a request for data using column names that you want retrieved.");
            }

            return new ExcelData(columnNamesToRetainDataFor, false);
        }

        public static ExcelData FromStructureOnly()
        {
            return new ExcelData(new string[] { }, true);
        }
        public void Dispose()
        {
            _headers.Clear();
            _columnNamesToRetainDataFor.Clear();
            _dataLoadColumnMatrix.Clear();
            _dataReadColumnMatrix = null;
            _nameToIndexCache.Clear();
            _reverseLookupOriginalColumnToSubsetColumn.Clear();
        }

        internal bool HandleCell(Cell cell)
        {
            if (cell.Row == 0)
            {
                return HandleHeaderRow(cell);
            }

            return HandleDataRow(cell);
        }

        private bool HandleDataRow(Cell cell)
        {
            var columnIndex = _reverseLookupOriginalColumnToSubsetColumn[cell.Column];
            if (columnIndex < 0) return true; //we don't care about this cell b/c it's not in our column subset
            // Sheet row 0 holds the headers, so data rows are numbered from sheet row 1.
            var rowIndex = cell.Row - 1;
            if (!_dataLoadColumnMatrix.TryGetValue(rowIndex, out var currentRow))
            {
                currentRow = new object[ColumnCount];
                _dataLoadColumnMatrix.Add(rowIndex, currentRow);
            }

            currentRow[columnIndex] = cell.Value;
            return true;
        }

        private bool HandleHeaderRow(Cell cell)
        {
            _headers.Add(cell.StringValue);
            _columnNumbers.Add(cell.Column);
            return true;
        }
    }
}
