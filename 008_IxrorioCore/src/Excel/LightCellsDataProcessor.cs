/*
 * Aspose.Cells LightCells callback that streams cells into an ExcelData. StartSheet admits only
 * the sheet at index 0. In structure-only mode StartRow and ProcessRow admit only row 0, so only
 * headers reach ExcelData. Every cell of an admitted row is passed on to HandleCell.
 */
using Aspose.Cells;

namespace Ixrorio.Core.Excel
{
    public class LightCellsDataProcessor : LightCellsDataHandler
    {
        private readonly ExcelData _dataHandler;
        private readonly bool _structureOnly;

        public LightCellsDataProcessor(ExcelData dataHandler, bool structureOnly)
        {
            _dataHandler = dataHandler;
            _structureOnly = structureOnly;
        }

        public bool ProcessCell(Cell cell)
        {
            return _dataHandler.HandleCell(cell);
        }

        public bool ProcessRow(Row row)
        {
            return ShouldProcessRow(row.Index);
        }

        public bool StartCell(int columnIndex)
        {
            return true;
        }

        public bool StartRow(int rowIndex)
        {
            return ShouldProcessRow(rowIndex);
        }

        public bool StartSheet(Worksheet sheet)
        {
            return sheet.Index == 0;
        }

        private bool ShouldProcessRow(int rowIndex)
        {
            return !_structureOnly || rowIndex == 0;
        }
    }
}
