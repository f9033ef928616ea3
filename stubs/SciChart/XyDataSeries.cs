// Stand-in for the SciChart WPF chart library (Abt.Controls.SciChart, not served here):
// a data series that really holds the appended X/Y points, written from 013's callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Abt.Controls.SciChart.Model.DataSeries
{
    public interface IDataSeries
    {
        string SeriesName { get; set; }
        int Count { get; }
        IList XValues { get; }
        IList YValues { get; }
        /// <summary>Smallest to largest X value; null while the series is empty.</summary>
        IRange XRange { get; }
        /// <summary>Smallest to largest Y value; null while the series is empty.</summary>
        IRange YRange { get; }
        void Clear();
    }

    public class XyDataSeries<TX, TY> : IDataSeries
        where TX : IComparable
        where TY : IComparable
    {
        private readonly List<TX> _xValues = new List<TX>();
        private readonly List<TY> _yValues = new List<TY>();

        public string SeriesName { get; set; }
        public int Count => _xValues.Count;
        public IList<TX> XValues => _xValues;
        public IList<TY> YValues => _yValues;
        IList IDataSeries.XValues => _xValues;
        IList IDataSeries.YValues => _yValues;

        public IRange XRange => RangeOf(_xValues);
        public IRange YRange => RangeOf(_yValues);

        public void Append(TX x, TY y)
        {
            _xValues.Add(x);
            _yValues.Add(y);
        }

        public void Append(IEnumerable<TX> x, IEnumerable<TY> y)
        {
            var xs = new List<TX>(x);
            var ys = new List<TY>(y);
            if (xs.Count != ys.Count)
            {
                throw new ArgumentException("X and Y values must have the same count.");
            }

            _xValues.AddRange(xs);
            _yValues.AddRange(ys);
        }

        public void Clear()
        {
            _xValues.Clear();
            _yValues.Clear();
        }

        private static IRange RangeOf<T>(List<T> values) where T : IComparable
        {
            if (values.Count == 0) return null;
            var comparer = Comparer<T>.Default;
            T min = values[0], max = values[0];
            foreach (var value in values)
            {
                if (comparer.Compare(value, min) < 0) min = value;
                if (comparer.Compare(value, max) > 0) max = value;
            }

            return RangeValues.Create(min, max);
        }
    }
}
