using System;

using Ixrorio.Contracts.Domain.SystemOptions.Primatives;
using Ixrorio.Metadata.SystemOptions.Framework;

namespace Ixrorio.Metadata.SystemOptions.Options.General
{
    /// <summary>
    /// SystemOption to be used to define which Delimiter will be used when parsing Absolute Milepost (aMpt - met)
    /// values as per US#16694
    /// Possible Values are: whcih are the enumeration MetricMilepostDelimiterOption
    ///  dot: "." 
    ///  comma: "," 
    ///  plus: "+"
    /// </summary>
    [SystemOptionDefaultScope(SystemOptionScope.Public)]
    [SystemOptionCategory(SystemOptionCategory.UserInterface, SystemOptionGroup.Functionality, 0)]
    public class MetricMilepostDelimiter : GlobalSystemOption<MetricMilepostDelimiterOption>
    {
        #region fields

        /// <summary>
        /// The Guid is parsed once and cached; stored values are keyed by it.
        /// </summary>
        private static readonly Guid id = new Guid("d7a0e1c9-5533-4462-a16d-1170e8d6a304");

        #endregion fields

        #region overrides


        /// <summary>
        /// The id.
        /// </summary>
        public override Guid Id
        {
            get { return id; }
        }

        /// <summary>
        /// The empty array means this option depends on no other option.
        /// </summary>
        public override Type[] Dependencies
        {
            get
            {
                return new Type[] { };
            }
        }

        public override Func<object[], bool> IsVisible
        {
            get
            {
                return Visible;
            }
        }

        /// <summary>
        /// This ignores its dependencies and always returns true, so the option is always shown.
        /// </summary>
        private bool Visible(object[] dependencies)
        {
            return true;
        }


        /// <summary>
        /// The version 7 constant.  Only needed if version 7 is being used to order ETL imports.
        /// </summary>
        public override string Version7Constant { get { return "MET_CHAR"; } }

        public override string Caption { get { return "Metric_Milepost_Delimiter"; } }

        public override MetricMilepostDelimiterOption DefaultValue
        {
            get
            {
                // Dot is the default, which matches the fallback used by both conversions below.
                return MetricMilepostDelimiterOption.Period;
            }
        }

        /// <summary>
        /// This method determines the return string based on the enumeration value
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
        public static string GetString(MetricMilepostDelimiterOption option)
        {
            // Any value other than Comma or Plus, including an undefined one, maps to ".".
            switch (option)
            {
                case MetricMilepostDelimiterOption.Comma:
                    return ",";
                case MetricMilepostDelimiterOption.Plus:
                    return "+";
                default:
                    return ".";
            }
        }

        #endregion overrides

        /// <summary>
        /// This inverts GetString. Null, empty or any unknown string maps to Dot, so input is never
        /// rejected.
        /// </summary>
        public static MetricMilepostDelimiterOption GetOption(string delimiter)
        {
            // The comparison is exact and ordinal, so " ," with a space falls through to Dot.
            switch (delimiter)
            {
                case ",":
                    return MetricMilepostDelimiterOption.Comma;
                case "+":
                    return MetricMilepostDelimiterOption.Plus;
                default:
                    return MetricMilepostDelimiterOption.Period;
            }
        }
    }
}
