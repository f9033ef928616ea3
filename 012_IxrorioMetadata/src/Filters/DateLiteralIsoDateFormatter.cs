using System;
using System.Globalization;

namespace Ixrorio.Metadata.Filters
{
    /// <summary>
    /// Stored date literals are ISO dates (yyyy-MM-dd); shown ones are short dates of the current
    /// culture. A value that is not a date in the expected form comes back unchanged, so numbers
    /// and text literals pass through.
    /// </summary>
    public class DateLiteralIsoDateFormatter : IDateLiteralIsoDateFormatter
    {
        private const string IsoDate = "yyyy-MM-dd";

        public string FormatAsIsoDate(string value)
        {
            DateTime date;
            return DateTime.TryParseExact(value, CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture, DateTimeStyles.None, out date)
                ? date.ToString(IsoDate, CultureInfo.InvariantCulture)
                : value;
        }

        public string ParseIsoDateIntoShortDate(string value)
        {
            DateTime date;
            return DateTime.TryParseExact(value, IsoDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                ? date.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture)
                : value;
        }
    }
}
