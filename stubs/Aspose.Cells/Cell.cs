// Stand-in for Aspose.Cells (paid; not used), handing on to ClosedXML 0.105.1 (MIT).
// Only the members the project calls are here, written from its callers.
using System;
using System.Globalization;
using ExcelNumberFormat;

namespace Aspose.Cells
{
    /// <summary>
    /// One cell: zero-based position and value. Value is null (blank), string, bool, DateTime,
    /// TimeSpan or a number.
    /// </summary>
    public class Cell
    {
        private readonly string _shownText;

        internal Cell(int row, int column, object value, string numberFormat, string shownText = null)
        {
            Row = row;
            Column = column;
            Value = value;
            NumberFormat = numberFormat;
            _shownText = shownText;
        }

        public int Row { get; }

        public int Column { get; }

        public object Value { get; }

        /// <summary>Excel number format code, or null for none.</summary>
        internal string NumberFormat { get; }

        /// <summary>
        /// The value as text: as the loaded sheet showed it where that was kept, else through the
        /// cell's number format where it has one.
        /// </summary>
        public string StringValue
        {
            get
            {
                if (_shownText != null)
                    return _shownText;
                switch (Value)
                {
                    case null:
                        return string.Empty;
                    case string text:
                        return text;
                    case bool flag:
                        return flag ? "TRUE" : "FALSE";
                }

                var culture = CultureInfo.CurrentCulture;
                if (!string.IsNullOrEmpty(NumberFormat))
                {
                    var format = new NumberFormat(NumberFormat);
                    if (format.IsValid)
                        return format.Format(Value, culture);
                }

                if (Value is DateTime || Value is TimeSpan)
                    return Convert.ToString(Value, culture);
                return new NumberFormat("General").Format(Value, culture);
            }
        }

        internal Cell MovedTo(int row) => new Cell(row, Column, Value, NumberFormat, _shownText);
    }

    /// <summary>A row of a sheet, as handed to LightCellsDataHandler.ProcessRow.</summary>
    public class Row
    {
        internal Row(int index)
        {
            Index = index;
        }

        public int Index { get; }
    }
}
