/*
 * Abstract base for milepost formats: derived classes define the format name, which characters are
 * allowed and how managed milepost strings map to and from points, while this class supplies
 * shared string and number helpers. Managed milepost strings have a fixed MilepostLength, the last
 * two characters holding the alpha part. Number text is parsed and printed with an en-US culture
 * so the decimal point is always a dot, whatever the current culture.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts
{
    public abstract class MilepostFormatBase : IMilepostFormat
    {
        /// <summary>
        /// Static and writable, so a change affects every format; SplitManagedMilepost and
        /// GetEmptyMilepost both read it.
        /// </summary>
        public static int MilepostLength = 15;

        protected const string NumberSeparator = ".";

        /// <summary>
        /// Taken from the current culture when the instance is constructed, not when it is used.
        /// </summary>
        protected readonly string DecimalSeparator =
            CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;

        private readonly CultureInfo _conversionCultureInfo = new CultureInfo("en-US");

        public abstract string Format { get; }

        protected int MaxAlphaCount { get; set; }

        public abstract string FormatMilepost(string milepost);

        public abstract bool IsCharacterValid(char character);

        public abstract string LimitManagedMilepostToMaxRange(string milepost);

        public abstract MilepostBucket ManagedMilepostToPoint(string milepost);

        public abstract MilepostBucket ManagedPointToMilepost(long? point, string alpha);

        /// <summary>
        /// Keeps one leading minus and pads the rest with zeroes, so " -12" with size 4 gives
        /// "-0012"; every minus in the string is removed before the single sign is restored.
        /// </summary>
        protected string PadLeftStringZeroesRetainNegative(string str, int size)
        {
            str = str.Trim();
            bool hasSign = str.StartsWith("-");
            str = str.Replace("-", "");
            return ((hasSign ? "-" : "") + str.PadLeft(size, '0'));
        }

        public virtual string ValidateAlpha(string alpha)
        {
            // Pads or cuts the alpha to exactly MaxAlphaCount characters; with a count of 2, "A"
            // gives "A ", "ABC" gives "AB" and null gives two spaces.
            return alpha != null ? alpha.PadRight(MaxAlphaCount).Substring(0, MaxAlphaCount) : new string(' ', MaxAlphaCount);
        }

        public virtual string ValidateMilepostBeforeFormat(string milepost, string locationIdentifierCode)
        {
            milepost = milepost.Replace(" ", "");
            milepost = RemoveBadCharacters(milepost, locationIdentifierCode);
            return milepost;
        }

        protected static bool IsAlpha(char character)
        {
            return Regex.Matches(character.ToString(), @"[a-zA-Z]").Count > 0;
        }

        protected static bool IsDigit(char character)
        {
            return character == '-' || Regex.Matches(character.ToString(), @"[0-9]").Count > 0;
        }

        protected static bool IsDigitOrAlpha(char character)
        {
            return IsDigit(character) || IsAlpha(character);
        }

        /// <summary>
        /// Walks from the end so a removal does not shift the characters not yet visited.
        /// </summary>
        protected static string RemoveCharactersWhere(string input, Func<char, bool> expressionForRemoval)
        {
            for (int index = input.Length - 1; index >= 0; index--)
            {
                if (expressionForRemoval(input[index]))
                    input = input.Remove(index, 1);
            }
            return input;
        }


        /// <summary>
        /// Splits a managed milepost into the first MilepostLength minus two characters and the
        /// last two, trimming each; input shorter than MilepostLength throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        protected static Tuple<string, string> SplitManagedMilepost(string input)
        {
            return new Tuple<string, string>(input.Substring(0, MilepostLength - 2).Trim(),
                input.Substring(MilepostLength - 2, 2).Trim());
        }


        /// <summary>
        /// Keeps only the first occurrence of each given character, removing later ones from the
        /// end backwards, so "1.2.3" becomes "1.23". With several characters each is handled in
        /// turn, in the order given.
        /// </summary>
        private static string RemoveCharactersAfterFirstOccurance(string input, string charactersToRemove)
        {
            // if more than one char to remove, then remove them in order of preference, first to last
            if (charactersToRemove.Length > 1)
            {
                return charactersToRemove.Aggregate(input,
                    (current, character) =>
                        (RemoveCharactersAfterFirstOccurance(current, character.ToString())));
            }
            if (input.IndexOf(charactersToRemove) != input.LastIndexOf(charactersToRemove))
            {
                input = input.Remove(input.LastIndexOf(charactersToRemove), 1);
                // double check incase there was more than one or in induvidual call outside of the aggregate call
                input = RemoveCharactersAfterFirstOccurance(input, charactersToRemove);
            }
            return input;
        }

        /// <summary>
        /// Rounds half away from zero, clamps the integer part to all nines and pads it left with
        /// spaces, the sign coming only from the negative flag. For example 12.3456 with length 8
        /// and 3 decimals rounds to 12.346, leaves 4 integer characters and gives "  12.346";
        /// 123456.7 would clamp to "9999.700".
        /// </summary>
        protected string CustomDecimalToString(decimal number, int stringLengthIncludingDecimalPoint,
            int decimalCount, bool negative)
        {
            number = Convert.ToDecimal(Math.Round(number, decimalCount, MidpointRounding.AwayFromZero));
            decimal integerNumber = decimal.Truncate(number);
            var decimalNumberString = DecimalToString(number - integerNumber);
            // Drops the leading "0." or "-0." so only fraction digits remain; a zero fraction has
            // no dot and stays "0", which the padding below turns into zeroes.
            decimalNumberString = decimalNumberString.Substring(decimalNumberString.IndexOf('.') + 1);
            int requiredIntegerLength =
                stringLengthIncludingDecimalPoint - decimalCount - (decimalCount > 0 ? 1 : 0);
            var maxNumber = Convert.ToDecimal(new string('9', requiredIntegerLength));
            integerNumber = Math.Abs(integerNumber);
            if (integerNumber > maxNumber)
                integerNumber = maxNumber;
            return ((negative ? "-" : "") + DecimalToString(integerNumber)).PadLeft(requiredIntegerLength) +
                   (decimalCount > 0 ? "." + decimalNumberString.PadRight(decimalCount, '0') : "");
        }

        protected string DecimalToString(decimal value)
        {
            return value.ToString(_conversionCultureInfo);
        }

        /// <summary>
        /// First keeps only the first of any plus, comma, dot and minus, then removes, from the end
        /// backwards, each remaining non-alphanumeric character the derived format rejects; minus
        /// counts as a digit here, so this loop never removes it.
        /// </summary>
        protected string RemoveBadCharacters(string milepost, string locationIdentifierFormat)
        {
            // ensure only one of the following characters are found, first occurance is prefered removed all after
            milepost = RemoveCharactersAfterFirstOccurance(milepost, "+,.-");

            for (int index = (milepost.Length - 1); index >= 0; index--)
            {
                char character = milepost[index];
                if (IsDigitOrAlpha(character))
                    continue; // skip removal of valid characters (alphanumerics)

                // removed invalid characters from milepost for this FacilityType
                if (!IsCharacterValid(character))
                    milepost = milepost.Remove(index, 1);
            }
            milepost = milepost.Trim();
            return milepost;
        }

        /// <summary>
        /// Returns zero for text that does not parse; thousands separators are not allowed, so
        /// "1,234" also yields zero.
        /// </summary>
        protected decimal StringToDecimal(string value)
        {
            decimal result;
            if (!decimal.TryParse(value,
                NumberStyles.AllowLeadingWhite | NumberStyles.AllowTrailingWhite | NumberStyles.AllowLeadingSign |
                NumberStyles.AllowDecimalPoint,
                _conversionCultureInfo, out result))
                return decimal.Zero;
            return result;
        }

        /// <summary>
        /// A blank managed milepost made of MilepostLength spaces.
        /// </summary>
        public string GetEmptyMilepost()
        {
            return "".PadRight(MilepostLength);
        }
    }
}
