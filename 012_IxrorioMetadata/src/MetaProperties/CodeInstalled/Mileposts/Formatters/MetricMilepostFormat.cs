/*
 * Handles the "MM" metric format: a value in units of 1000 meters with three decimals and up to
 * two alpha characters, whose decimal delimiter comes from a global system option. Input may use
 * '+', ',' or '.' as the decimal mark, and ManagedMetCharsToPeriod turns these into '.' before any
 * parsing. Output swaps '.' back to the configured delimiter. FormatMilepost clamps to ±9999.999
 * itself, and the point conversions scale by 1000 around PointHelper's meter methods.
 */
using System;
using Meldemex.Core.Extensions;
using Ixrorio.Core.SystemOptions;

namespace Ixrorio.Metadata.MetaProperties.CodeInstalled.Mileposts.Formatters
{
    public class MetricMilepostFormat : MilepostFormatBase
    {
        private readonly ISystemOptionsProvider _systemOptionsProvider;
        private const string MetCharComma = ",";
        private const string MetCharDot = ".";
        private const string MetCharPlus = "+";

        /// <summary>
        /// Digits typed without a decimal mark are zero-padded to four so that three decimals and
        /// at least one whole digit remain.
        /// </summary>
        private const int MinMilepostLengthWithoutDelimiterAndAlpha = 4;
        private const int NumberOfDecimals = 3;

        public MetricMilepostFormat(ISystemOptionsProvider systemOptionsProvider)
        {
            _systemOptionsProvider = systemOptionsProvider;
            MaxAlphaCount = 2;
        }

        public override string Format => "MM";

        /// <summary>
        /// The bounds are built with the current delimiter, so every comparison parses them through
        /// ManagedMetCharsToPeriod first.
        /// </summary>
        public string MaxMilepostValue => "9999{0}999".FormatWith(MetricMilepostDelimiter);

        public string MinMilepostValue => "-{0}".FormatWith(MaxMilepostValue);

        /// <summary>
        /// The option is queried on every access rather than stored in the instance.
        /// </summary>
        private string MetricMilepostDelimiter => Metadata.SystemOptions.Options.General.MetricMilepostDelimiter.GetString(_systemOptionsProvider.GetGlobalOption<Metadata.SystemOptions.Options.General.MetricMilepostDelimiter>().Value);

        public override string FormatMilepost(string milepost)
        {
            milepost = milepost.Replace(" ", "").PadLeft(MilepostLength);
            var milepostAlphaChar1 = milepost[MilepostLength - 2];
            var milepostAlphaChar2 = milepost[MilepostLength - 1];
            var alphaCandidateString = (IsAlpha(milepostAlphaChar1) ? milepostAlphaChar1.ToString() : " ")
                + (IsAlpha(milepostAlphaChar2) ? milepostAlphaChar2.ToString() : " ");

            alphaCandidateString = alphaCandidateString.Trim();

            // Any '+' or ',' in the numeric part becomes '.', then every character other than a
            // digit or '.' is dropped.
            var mp = ManagedMetCharsToPeriod(milepost.Substring(0, milepost.Length - alphaCandidateString.Length));

            mp = RemoveCharactersWhere(mp, c => !IsDigit(c) && c != MetCharDot.ToCharArray()[0]);

            if (mp.IsEmpty())
            {
                mp = "0";
            }

            // Without a decimal mark the last three digits become decimals: "12345" gives
            // "12.345", and "12" is padded to "0012", giving "0.012".
            if (!mp.Contains("."))
            {
                if (mp.Length < MinMilepostLengthWithoutDelimiterAndAlpha)
                {
                    mp = PadLeftStringZeroesRetainNegative(mp, MinMilepostLengthWithoutDelimiterAndAlpha); 
                }

                mp = mp.Insert(mp.Length - NumberOfDecimals, ".").PadLeft(MilepostLength - MaxAlphaCount);
            }

            var isNegative = mp.Trim().StartsWith("-");
            var mpValue = StringToDecimal(mp);
            var maxValue = StringToDecimal(ManagedMetCharsToPeriod(MaxMilepostValue));
            var minValue = StringToDecimal(ManagedMetCharsToPeriod(MinMilepostValue));

            // Values beyond ±9999.999 are replaced by the bound, padded to the numeric width,
            // before the delimiter is restored.
            if (mpValue > maxValue)
            {
                mp = DecimalToString(maxValue).PadLeft(MilepostLength - MaxAlphaCount);
            }
            else if (mpValue < minValue)
            {
                mp = DecimalToString(minValue).PadLeft(MilepostLength - MaxAlphaCount);
            }
            else
            {
                mp = CustomDecimalToString(mpValue, MilepostLength - MaxAlphaCount, NumberOfDecimals, isNegative);
            }

            // Swapping '.' for the configured delimiter comes last, after all decimal parsing is
            // done.
            mp = mp.Replace(MetCharDot, MetricMilepostDelimiter);

            return mp + alphaCandidateString.PadRight(MaxAlphaCount).Substring(0, MaxAlphaCount);
        }

        public override bool IsCharacterValid(char character)
        {
            return character.ToString() == MetricMilepostDelimiter;
        }

        public override string LimitManagedMilepostToMaxRange(string milepost)
        {
            var splitMilepost = SplitManagedMilepost(milepost);
            if (splitMilepost.Item1.Trim().Length > 0)
            {
                // Clamping reformats the bound with the original alpha, so an out-of-range value
                // also gains FormatMilepost's padding and alpha layout.
                var currentValue = StringToDecimal(ManagedMetCharsToPeriod(splitMilepost.Item1));
                var maxValue = StringToDecimal(ManagedMetCharsToPeriod(MaxMilepostValue));
                var minValue = StringToDecimal(ManagedMetCharsToPeriod(MinMilepostValue));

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
            var splitMilepost = SplitManagedMilepost(milepost);

            // The numeric part is multiplied by 1000 before MetersToPoint, so "12,345" with a ','
            // delimiter is passed as 12345 meters.
            var meters = StringToDecimal(ManagedMetCharsToPeriod(splitMilepost.Item1));
            var point = PointHelper.MetersToPoint(meters * 1000);
            
            return new MilepostBucket(milepost, point, splitMilepost.Item2, Format);
        }

        public override MilepostBucket ManagedPointToMilepost(long? point, string alpha)
        {
            var result = " ".PadLeft(MilepostLength);

            alpha = ValidateAlpha(alpha);

            if (point != null)
            {
                // The reverse scaling divides the meters by 1000, and a null point leaves an
                // all-blank milepost of MilepostLength.
                var meters = PointHelper.PointToMeters(point.GetValueOrDefault()) / 1000;
                result = CustomDecimalToString(meters, MilepostLength - MaxAlphaCount, NumberOfDecimals, meters < 0).Replace(MetCharDot, MetricMilepostDelimiter) + alpha;
            }

            return new MilepostBucket(result, point, alpha, Format);
        }

        /// <summary>
        /// Mapping both alternative delimiters to '.' makes decimal parsing independent of the
        /// configured delimiter.
        /// </summary>
        private static string ManagedMetCharsToPeriod(string input)
        {
            return input.Replace(MetCharPlus, MetCharDot).Replace(MetCharComma, MetCharDot);
        }
    }
}
