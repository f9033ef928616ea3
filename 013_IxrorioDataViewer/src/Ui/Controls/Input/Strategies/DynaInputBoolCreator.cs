/*
 * Adapts IDynaBoolCreator to the input creator contract: each column it accepts becomes a checkbox
 * editor.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input.Strategies
{
    using System;
    using System.Linq.Expressions;
    using Meldemex.Ui.Core.Extensions;
    using Builder;
    using Grid.Dyna.Common;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.Primitives;

    public class DynaInputBoolCreator : IDynaInputCreator
    {
        private readonly IDynaBoolCreator _boolCreator;

        public DynaInputBoolCreator(IDynaBoolCreator boolCreator)
        {
            _boolCreator = boolCreator;
        }

        public System.Windows.FrameworkElementFactory Create(MetaPropertyKey column, DynaFormMode mode, bool isreadonly)
        {
            // Only the read-only flag is passed on, so the form mode has no effect on the
            // checkbox.
            return _boolCreator.MakeCheckBoxEdit(column, isreadonly);
        }

        public bool CanHandle(MetaPropertyKey column, Type type)
        {
            return _boolCreator.CanHandle(column, type);
        }

        /// <summary>
        /// Priority 1, while the date-time, decimal, Guid, int and long creators leave Priority at
        /// 0.
        /// </summary>
        public int Priority => 1;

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
