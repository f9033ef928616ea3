/*
 * Wraps a date warning: a null or empty message means valid, and any other text marks IsInvalid.
 */
namespace Ixrorio.Metadata.Rules
{
    public class ValidDateResult
    {
        public string WarningMessages { get; set; }

        public bool IsInvalid
        {
            get { return !string.IsNullOrEmpty(WarningMessages); }
        }

        public ValidDateResult(string warningMessages)
        {
            WarningMessages = warningMessages;
        }
    }
}
