/*
 * Builds editors for long columns by passing the column and its input descriptor straight to
 * IDynaLongCreator, without the spin-edit settings step used for int columns.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input.Strategies
{
    using System;
    using Builder;
    using Grid.Dyna.Common;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.Primitives;

    public class DynaInputLongCreator : IDynaInputCreator
    {
        private readonly IDynaCreator _dynaCreator;
        private readonly IDynaLongCreator _dynaLongCreator;

        public DynaInputLongCreator(IDynaCreator dynaCreator,
                                    IDynaLongCreator dynaLongCreator)
        {
            _dynaCreator = dynaCreator;
            _dynaLongCreator = dynaLongCreator;
        }
        
        public System.Windows.FrameworkElementFactory Create(MetaPropertyKey column, DynaFormMode mode, bool isreadonly)
        {
            // The mode and read-only flag are not forwarded.
            var inputDescriptor = _dynaCreator.InputDescriptor(column);

            return _dynaLongCreator.MakeEditSettings(column, inputDescriptor);
        }

        public bool CanHandle(MetaPropertyKey column, Type type)
        {
            // Type acceptance is left to IDynaLongCreator.
            return _dynaLongCreator.CanHandle(column, type);
        }

        /// <summary>
        /// Never assigned, so always 0.
        /// </summary>
        public int Priority { get; }

        /// <summary>
        /// Both flags are always false.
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
