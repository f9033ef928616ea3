// Stand-in for the SciChart WPF chart library (Abt.Controls.SciChart, not served here):
// the value ranges the chart's axes and data series use, written from 013's callers.
using System;
using System.Globalization;

namespace Abt.Controls.SciChart
{
    public interface IRange
    {
        IComparable Min { get; }
        IComparable Max { get; }
        DoubleRange AsDoubleRange();
    }

    public class DoubleRange : IRange
    {
        public DoubleRange(double min, double max)
        {
            Min = min;
            Max = max;
        }

        public double Min { get; }
        public double Max { get; }

        IComparable IRange.Min => Min;
        IComparable IRange.Max => Max;

        public DoubleRange AsDoubleRange() => this;
    }

    public class DateRange : IRange
    {
        public DateRange(DateTime min, DateTime max)
        {
            Min = min;
            Max = max;
        }

        public DateTime Min { get; }
        public DateTime Max { get; }

        IComparable IRange.Min => Min;
        IComparable IRange.Max => Max;

        public DoubleRange AsDoubleRange() => new DoubleRange(Min.Ticks, Max.Ticks);
    }

    internal static class RangeValues
    {
        /// <summary>Puts an X or Y value on a number line: dates and times by their ticks.</summary>
        public static double ToDouble(IComparable value)
        {
            if (value is DateTime date) return date.Ticks;
            if (value is TimeSpan span) return span.Ticks;
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }

        public static IRange Create(IComparable min, IComparable max)
        {
            if (min is DateTime minDate && max is DateTime maxDate) return new DateRange(minDate, maxDate);
            return new DoubleRange(ToDouble(min), ToDouble(max));
        }
    }
}
