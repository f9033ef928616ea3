/*
 * Converts "SF" mileposts to and from a point, going through feet at 5280 feet per mile. An "SF"
 * milepost is a decimal mile value with four decimals followed by up to two alpha characters.
 * FormatMilepost turns loose text into this fixed layout, and LimitManagedMilepostToMaxRange
 * replaces values beyond ±18939.3937 with the formatted bound. The two Managed methods split the
 * number from the alpha panel and convert it.
 */
using System;
using Meldemex.Core.Extensions;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts.Formatters
{
    public class FourDecimalMilepostFormat : MilepostFormatBase
    {
        public const string MaxMilepostValue = "18939.3937";
        public const string MinMilepostValue = "-18939.3937";

        private const int NumberOfDecimals = 4;
        
        public FourDecimalMilepostFormat()
        {
            MaxAlphaCount = 2;
        }

        public override string Format => "SF";

        public override string FormatMilepost(string milepost)
        {
            // Removing spaces and left-padding to MilepostLength moves any alpha suffix into the
            // last two positions read below.
            milepost = milepost.Replace(" ", "").PadLeft(MilepostLength);
            var milepostAlphaChar1 = milepost[MilepostLength - 2];
            var milepostAlphaChar2 = milepost[MilepostLength - 1];
            var alphaCandidateString = (IsAlpha(milepostAlphaChar1) ? milepostAlphaChar1.ToString() : " ")
                + (IsAlpha(milepostAlphaChar2) ? milepostAlphaChar2.ToString() : " "); 

            alphaCandidateString = alphaCandidateString.Trim();

            // Digits and '.' before the alpha suffix form the number, and an empty result falls
            // back to "0" so parsing always has a value.
            var bp = RemoveCharactersWhere(milepost.Substring(0, milepost.Length - alphaCandidateString.Length), c => !IsDigit(c) && c != "."[0]);

            if (bp.IsEmpty())
            {
                bp = "0";
            }

            // The number is written with four decimals in a width of MilepostLength minus two, and
            // the alpha after it is right-padded with spaces and cut to two characters.
            return CustomDecimalToString(StringToDecimal(bp), MilepostLength - MaxAlphaCount, NumberOfDecimals, bp.Trim().StartsWith("-")) + alphaCandidateString.PadRight(MaxAlphaCount).Substring(0, MaxAlphaCount);
        }

        public override bool IsCharacterValid(char character)
        {
            return character == '.';
        }

        public override string LimitManagedMilepostToMaxRange(string milepost)
        {
            var splitMilepost = SplitManagedMilepost(milepost);
            // A blank numeric part is left alone, while an out-of-range value is rebuilt by
            // formatting the bound followed by the original alpha.
            if (splitMilepost.Item1.Trim().Length > 0)
            {
                var currentValue = StringToDecimal(splitMilepost.Item1);
                var maxValue = StringToDecimal(MaxMilepostValue);
                var minValue = StringToDecimal(MinMilepostValue);

                if (currentValue > maxValue)
                {
                    milepost = FormatMilepost(MaxMilepostValue + splitMilepost.Item2);
                }
                else if (currentValue < minValue)
                {
                    milepost = FormatMilepost(MinMilepostValue + splitMilepost.Item2);
                }
            }
            return milepost;
        }

        public override MilepostBucket ManagedMilepostToPoint(string milepost)
        {
            // The last two characters are the alpha panel and the rest is miles, so "1.5000"
            // becomes 7920 feet before PointHelper turns it into a point.
            var bp = milepost.Substring(0, milepost.Length - MaxAlphaCount);
            var panel = milepost.Substring(milepost.Length - MaxAlphaCount, MaxAlphaCount);

            var feet = StringToDecimal(bp) * 5280;
            var point = PointHelper.FeetToPoint(feet);
            return new MilepostBucket(milepost, point, panel, Format);
        }

        public override MilepostBucket ManagedPointToMilepost(long? point, string alpha)
        {
            var result = " ".PadLeft(MilepostLength);

            alpha = ValidateAlpha(alpha);

            if (point != null)
            {
                // Feet divided by 5280 gives miles, and a null point keeps the all-blank milepost
                // of MilepostLength.
                var feet = PointHelper.PointToFeet(point.GetValueOrDefault()) / 5280;
                result = CustomDecimalToString(feet, MilepostLength - MaxAlphaCount, NumberOfDecimals, feet < 0) + alpha;
            }

            return new MilepostBucket(result.Substring(0, MilepostLength), point, alpha, Format);
        }
    }
}
