/*
 * Returns a regex of 1–2, 1–2 and 2–4 digit groups split by slash, dot or dash.
 */
namespace Ixrorio.DataViewer.Ui.Core.Controls
{
    public class DateTimeMask : IDateTimeMask
    {
        public string Mask()
        {
            return @"(\d{1,2})(/{1}|\.{1}|-{1})(\d{1,2})(/{1}|\.{1}|-{1})(\d{2,4})";
        }
    }
}
