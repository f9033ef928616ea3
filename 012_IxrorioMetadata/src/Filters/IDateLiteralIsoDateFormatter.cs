

/*
 * Converts date literal strings to ISO form, and ISO dates to short dates.
 */
namespace Ixrorio.Metadata.Filters
{
    public interface IDateLiteralIsoDateFormatter
    {
        string FormatAsIsoDate(string value);
        string ParseIsoDateIntoShortDate(string value);
    }
}
