/*
 * Builds editors for string columns, which may be pick lists, display-only values or memo fields.
 * Create matches the pick-list creator's, but acceptance comes from IDynaStringCreator, and item
 * height depends on the column.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input.Strategies
{
    using System;
    using Builder;
    using Grid.Dyna.Common;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.Primitives;

    public class DynaInputStringCreator : IDynaInputCreator
    {
        private readonly IDynaStringCreator _dynaStringCreator;
        private readonly IDynaPickListCreator _dynaPickListCreator;
        private readonly IDynaCreator _dynaCreator;

        public DynaInputStringCreator(IDynaStringCreator dynaStringCreator,
                            IDynaPickListCreator dynaPickListCreator,
                            IDynaCreator dynaCreator)
        {
            _dynaStringCreator = dynaStringCreator;
            _dynaPickListCreator = dynaPickListCreator;
            _dynaCreator = dynaCreator;
        }
        
        public System.Windows.FrameworkElementFactory Create(MetaPropertyKey column, DynaFormMode mode, bool isReadonly)
        {
            // The pick-list check comes first, so a string pick list never reaches the string
            // editors; the true argument does not depend on isReadonly.
            if (_dynaPickListCreator.IsPickList(column))
            {
                return _dynaPickListCreator.MakeEditForPickList(column, mode, true);
            }

            return _dynaCreator.HasDisplayValue(column) ? _dynaStringCreator.MakeDisplayValueFor(column) : _dynaStringCreator.MakeEditSettings(column, isReadonly, null);
        }

        public bool CanHandle(MetaPropertyKey column, Type type)
        {
            return _dynaStringCreator.CanHandle(column, type);
        }

        public int Priority => 1;

        public bool UseItemHeight(MetaPropertyKey column)
        {
            // A multi-select pick list needs item height. Any other column needs it only when
            // IDynaStringCreator reports it as memo, asked with null as the second argument.
            if (_dynaPickListCreator.IsPickList(column) && _dynaPickListCreator.IsMultiPickList(column))
            {
                return true;
            }

            return _dynaStringCreator.IsMemo(column, null);
        }

        public bool CanHandleEnableState(MetaPropertyKey column)
        {
            return _dynaPickListCreator.IsPickList(column);
        }
    }
}
