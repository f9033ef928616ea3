// Stand-in for Aspose.Cells (paid; not used), handing on to ClosedXML 0.105.1 (MIT).
// Only the members the project calls are here, written from its callers.
namespace Aspose.Cells
{
    /// <summary>Auto tells an xlsx package (a zip) from comma-separated text by its first bytes.</summary>
    public enum LoadFormat
    {
        Auto,
        Csv
    }

    /// <summary>How a Workbook is loaded.</summary>
    public class LoadOptions
    {
        public LoadOptions(LoadFormat loadFormat)
        {
            LoadFormat = loadFormat;
        }

        internal LoadFormat LoadFormat { get; }

        /// <summary>
        /// When set, the loaded cells are handed to it one by one and are not kept in the workbook.
        /// </summary>
        public LightCellsDataHandler LightCellsDataHandler { get; set; }

        /// <summary>Which sheets get their cells loaded; null loads every sheet.</summary>
        public LoadDataOption LoadDataOptions { get; set; }

        /// <summary>Set by the callers; cells are loaded with their values only, whatever this is.</summary>
        public bool LoadDataAndFormatting { get; set; } = true;
    }

    public class LoadDataOption
    {
        /// <summary>Zero-based positions of the sheets whose cells are loaded; the other sheets stay empty.</summary>
        public int[] SheetIndexes { get; set; }

        /// <summary>
        /// Cells here hold values, never formulas: a formula cell always gives the value last
        /// calculated and saved in the file, whatever this is set to.
        /// </summary>
        public bool ImportFormula { get; set; } = true;
    }

    /// <summary>
    /// Receives a sheet's cells while it loads. Start* say whether to read the sheet, row or cell;
    /// ProcessRow whether to go on into the row's cells; ProcessCell whether to go on reading the sheet
    /// (false ends it).
    /// </summary>
    public interface LightCellsDataHandler
    {
        bool StartSheet(Worksheet sheet);
        bool StartRow(int rowIndex);
        bool ProcessRow(Row row);
        bool StartCell(int columnIndex);
        bool ProcessCell(Cell cell);
    }
}
