/*
 * Exposes a column width that lives in another object through a getter and setter delegate pair,
 * tagged with the column's MetaPropertyKey; it stores no width of its own.
 */
using System;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.Themes.Layout
{
    public class ColumnWidthInterceptor
    {
        public readonly MetaPropertyKey MetaPropertyKey;
        private readonly Func<double> _getWidthOnObjectAction;
        private readonly Action<double> _setWidthOnObjectAction;

        public ColumnWidthInterceptor(MetaPropertyKey metaPropertyKey, Func<double> getWidthOnObjectAction, Action<double> setWidthOnObjectAction)
        {
            MetaPropertyKey = metaPropertyKey;
            _getWidthOnObjectAction = getWidthOnObjectAction;
            _setWidthOnObjectAction = setWidthOnObjectAction;
        }

        public double ColumnWidth
        {
            // Each read and write calls the delegates again, so a width set here lands in the
            // owning object at once.
            get { return _getWidthOnObjectAction.Invoke(); }
            set { _setWidthOnObjectAction.Invoke(value); }
        }
    }
}
