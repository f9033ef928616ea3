/*
 * Adapts IDynaDateTimeCreator to the input creator contract and delegates both the type check and
 * the editor construction to it. The form mode is not used.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input.Strategies
{
    using System;
    using Builder;
    using Grid.Dyna.Common;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.Primitives;

    public class DynaInputDateTimeCreator : IDynaInputCreator
    {
        private readonly IDynaDateTimeCreator _dynaDateTimeCreator;

        public DynaInputDateTimeCreator(IDynaDateTimeCreator dynaDateTimeCreator)
        {
            _dynaDateTimeCreator = dynaDateTimeCreator;
        }

        public System.Windows.FrameworkElementFactory Create(MetaPropertyKey column, DynaFormMode mode, bool isreadonly)
        {
            return _dynaDateTimeCreator.MakeEditSettings(column, isreadonly);
        }

        public bool CanHandle(MetaPropertyKey column, Type type)
        {
            return _dynaDateTimeCreator.CanHandle(column, type);
        }

        /// <summary>
        /// Nothing assigns it, so it is always 0.
        /// </summary>
        public int Priority { get; }

        /// <summary>
        /// Both this flag and CanHandleEnableState are fixed at false for date-time inputs.
        /// </summary>
        public bool UseItemHeight(MetaPropertyKey column)
        {
            return false;
        }

        public bool CanHandleEnableState(MetaPropertyKey column)
        {
            return false;
        }
    }
}
