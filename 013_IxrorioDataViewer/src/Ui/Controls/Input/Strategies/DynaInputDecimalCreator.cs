/*
 * Builds the editor for decimal columns, which may also be shown as a pick list or as a display
 * value. Pick-list detection comes from IDynaPickListCreator, while type acceptance belongs to
 * IDynaDecimalCreator.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input.Strategies
{
    using System;
    using Meldemex.Ui.Core.Extensions;
    using Builder;
    using Core.Controls;
    using Grid.Dyna.Common;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.Primitives;

    public class DynaInputDecimalCreator : IDynaInputCreator
    {
        private readonly IDynaDecimalCreator _dynaDecimalCreator;
        private readonly IDynaCreator _dynaCreator;
        private readonly IDynaPickListCreator _dynaPickListCreator;

        public DynaInputDecimalCreator(IDynaPickListCreator dynaPickListCreator, 
                                    IDynaDecimalCreator dynaDecimalCreator, 
                                    IDynaCreator dynaCreator)
        {
            _dynaPickListCreator = dynaPickListCreator;
            _dynaDecimalCreator = dynaDecimalCreator;
            _dynaCreator = dynaCreator;
        }
        
        public System.Windows.FrameworkElementFactory Create(MetaPropertyKey column, DynaFormMode mode, bool isreadonly)
        {
            // The checks run in order. A pick-list column gets the pick-list editor with true as
            // its third argument. Otherwise a column without a display value gets the plain
            // decimal editor, which does not receive isreadonly. Only the display-value branch
            // passes isreadonly on.
            return _dynaPickListCreator.IsPickList(column) ? _dynaPickListCreator.MakeEditForPickList(column, mode, true) : !_dynaCreator.HasDisplayValue(column) ? _dynaDecimalCreator.MakeEditSettings(column) : _dynaDecimalCreator.MakeDisplayValueFor(column, isreadonly);
        }

        public bool CanHandle(MetaPropertyKey column, Type type)
        {
            return _dynaDecimalCreator.CanHandle(column, type);
        }

        public int Priority { get; }

        /// <summary>
        /// True only for a pick list that is also multi-select.
        /// </summary>
        public bool UseItemHeight(MetaPropertyKey column)
        {
            return _dynaPickListCreator.IsPickList(column) && _dynaPickListCreator.IsMultiPickList(column);
        }

        public bool CanHandleEnableState(MetaPropertyKey column)
        {
            // Enable state is handled only for pick-list columns.
            return _dynaPickListCreator.IsPickList(column);
        }
    }
}
