/*
 * IDynaPickListCreator.CanHandle decides which columns this creator accepts. Create still checks
 * IsPickList and otherwise falls back to a string display or string editor, so an accepted column
 * that is not flagged as a pick list is shown as text.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input.Strategies
{
    using System;
    using Grid.Dyna.Common;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.Primitives;

    public class DynaInputPickListCreator : IDynaInputCreator
    {
        private readonly IDynaStringCreator _dynaStringCreator;
        private readonly IDynaPickListCreator _dynaPickListCreator;
        private readonly IDynaCreator _dynaCreator;
        
        public DynaInputPickListCreator(IDynaStringCreator dynaStringCreator,
                            IDynaPickListCreator dynaPickListCreator,
                            IDynaCreator dynaCreator)
        {
            _dynaStringCreator = dynaStringCreator;
            _dynaPickListCreator = dynaPickListCreator;
            _dynaCreator = dynaCreator;
        }

        public System.Windows.FrameworkElementFactory Create(MetaPropertyKey column, Builder.DynaFormMode mode, bool isReadonly)
        {
            if (_dynaPickListCreator.IsPickList(column))
            {
                // The third argument is always true, whatever isReadonly is.
                return _dynaPickListCreator.MakeEditForPickList(column, mode, true);
            }

            // A display value takes precedence over the editable string editor, and only the
            // editor branch receives isReadonly.
            return _dynaCreator.HasDisplayValue(column) ? _dynaStringCreator.MakeDisplayValueFor(column) : _dynaStringCreator.MakeEditSettings(column, isReadonly, null);
        }

        public bool CanHandle(MetaPropertyKey column, Type type)
        {
            return _dynaPickListCreator.CanHandle(column, type);
        }

        public int Priority => 1;

        public bool UseItemHeight(MetaPropertyKey column)
        {
            // Item height is requested for every accepted column, single or multi pick list alike.
            return true;
        }

        public bool CanHandleEnableState(MetaPropertyKey column)
        {
            return _dynaPickListCreator.IsPickList(column);
        }
    }
}
