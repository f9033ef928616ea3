using System.Linq;

namespace Ixrorio.DataViewer.FileIO
{
    /// <summary>
    ///   Used to parse boolean values from text contents.
    /// </summary>
    public class BooleanValueParser : IBooleanValueParser
    {
        /// <summary>
        ///   Tries the parse the specified value as if it was a true/false value contained within a string.
        /// </summary>
        /// <param name="value">The string.</param>
        /// <param name="boolValue">if set to <c>true</c> [bool value].</param>
        /// <returns>True if value is parsed as a valid boolean value, false if otherwise.</returns>
        public bool TryParse(string value, out bool boolValue)
        {
            // bool.TryParse accepts only "True" or "False", in any letter case; everything else
            // falls through to the first-character check below.
            if (bool.TryParse(value, out boolValue))
            {
                return true;
            }

            // didn't parse with boolean, we can attempt to parse manually from a string
            if (string.IsNullOrWhiteSpace(value))
            {
                // no string provided, we return as false
                return false;
            }

            // Only the first non-blank character counts, so "Yellow" parses as true and "Nope" as
            // false.
            char firstChar = value.Trim().ToUpper()[0];
            var trueChars = new[] { 'Y', 'T', '1' }; // I.e. yes, y, true, 1, t
            var falseChars = new[] { 'N', 'F', '0' }; // I.e. n, no, f, false, 0

            if (trueChars.Any(x => x == firstChar))
            {
                boolValue = true;
                return true;
            }

            if (falseChars.Any(x => x == firstChar))
            {
                boolValue = false;
                return true;
            }

            return false;
        }
    }
}
