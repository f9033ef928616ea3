// Stand-in for the SciChart WPF chart library (Abt.Controls.SciChart, not served here):
// a data series that really holds the appended X/Y points, written from 013's callers.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Abt.Controls.SciChart.Model.DataSeries
{
    public interface IDataSeries
    {
        int Count { get; }
        IList XValues { get; }
        IList YValues { get; }
    }

    public class XyDataSeries<TX, TY> : IDataSeries
        where TX : IComparable
        where TY : IComparable
    {
        private readonly List<TX> _xValues = new List<TX>();
        private readonly List<TY> _yValues = new List<TY>();

        public int Count => _xValues.Count;
        public IList XValues => _xValues;
        public IList YValues => _yValues;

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
    }
}
