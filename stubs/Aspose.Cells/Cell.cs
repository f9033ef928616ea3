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
        internal Cell(int row, int column, object value, string numberFormat)
        {
            Row = row;
            Column = column;
            Value = value;
            NumberFormat = numberFormat;
        }

        public int Row { get; }

        public int Column { get; }

        public object Value { get; }

        /// <summary>Excel number format code, or null for none.</summary>
        internal string NumberFormat { get; }

        /// <summary>The value as text, through the cell's number format where it has one.</summary>
        public string StringValue
        {
            get
            {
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
