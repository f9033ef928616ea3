using Meldemex.Core.Extensions;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts.Formatters
{
    /// <summary>
    /// Decimal notation in a unit of a given number of feet, with a fixed number of decimals, a
    /// given decimal separator and up to two alpha characters, clamped to ±the maximum value. It
    /// works like FourDecimalMilepostFormat with these four settings made parameters.
    /// </summary>
    public abstract class DecimalMilepostFormatBase : MilepostFormatBase
    {
        private readonly string _format;
        private readonly int _numberOfDecimals;
        private readonly decimal _feetPerUnit;
        private readonly string _separator;
        private readonly decimal _maxValue;

        protected DecimalMilepostFormatBase(string format, int numberOfDecimals, decimal feetPerUnit, string separator, decimal maxValue)
        {
            _format = format;
            _numberOfDecimals = numberOfDecimals;
            _feetPerUnit = feetPerUnit;
            _separator = separator;
            _maxValue = maxValue;
            MaxAlphaCount = 2;
        }

        public override string Format => _format;

        public override string FormatMilepost(string milepost)
        {
            milepost = milepost.Replace(" ", "").PadLeft(MilepostLength);
            var milepostAlphaChar1 = milepost[MilepostLength - 2];
            var milepostAlphaChar2 = milepost[MilepostLength - 1];
            var alphaCandidateString = ((IsAlpha(milepostAlphaChar1) ? milepostAlphaChar1.ToString() : " ")
                + (IsAlpha(milepostAlphaChar2) ? milepostAlphaChar2.ToString() : " ")).Trim();

            // The separator is read as the decimal point; only digits and the point are kept.
            var bp = RemoveCharactersWhere(ToPeriod(milepost.Substring(0, milepost.Length - alphaCandidateString.Length)), c => !IsDigit(c) && c != NumberSeparator[0]);

            if (bp.IsEmpty())
            {
                bp = "0";
            }

            return FromPeriod(CustomDecimalToString(StringToDecimal(bp), MilepostLength - MaxAlphaCount, _numberOfDecimals, bp.Trim().StartsWith("-")))
                + alphaCandidateString.PadRight(MaxAlphaCount).Substring(0, MaxAlphaCount);
        }

        public override bool IsCharacterValid(char character)
        {
            return character.ToString() == _separator;
        }

        public override string LimitManagedMilepostToMaxRange(string milepost)
        {
            var splitMilepost = SplitManagedMilepost(milepost);
            if (splitMilepost.Item1.Trim().Length > 0)
            {
                var currentValue = StringToDecimal(ToPeriod(splitMilepost.Item1));
                if (currentValue > _maxValue)
                {
                    milepost = FormatMilepost(DecimalToString(_maxValue) + splitMilepost.Item2);
                }
                else if (currentValue < -_maxValue)
                {
                    milepost = FormatMilepost(DecimalToString(-_maxValue) + splitMilepost.Item2);
                }
            }
            return milepost;
        }

        public override MilepostBucket ManagedMilepostToPoint(string milepost)
        {
            var bp = milepost.Substring(0, milepost.Length - MaxAlphaCount);
            var panel = milepost.Substring(milepost.Length - MaxAlphaCount, MaxAlphaCount);

            var feet = StringToDecimal(ToPeriod(bp)) * _feetPerUnit;
            return new MilepostBucket(milepost, PointHelper.FeetToPoint(feet), panel, Format);
        }

        public override MilepostBucket ManagedPointToMilepost(long? point, string alpha)
        {
            var result = " ".PadLeft(MilepostLength);

            alpha = ValidateAlpha(alpha);

            if (point != null)
            {
                var units = PointHelper.PointToFeet(point.GetValueOrDefault()) / _feetPerUnit;
                result = FromPeriod(CustomDecimalToString(units, MilepostLength - MaxAlphaCount, _numberOfDecimals, units < 0)) + alpha;
            }

            return new MilepostBucket(result.Substring(0, MilepostLength), point, alpha, Format);
        }

        private string ToPeriod(string value)
        {
            return value.Replace(_separator, NumberSeparator);
        }

        private string FromPeriod(string value)
        {
            return value.Replace(NumberSeparator, _separator);
        }
    }
}
