/*
 * Builds a spin editor for integer columns. The column's input descriptor becomes default
 * spin-edit settings, which IDynaIntCreator then turns into the element factory.
 */
namespace Ixrorio.DataViewer.Ui.Controls.Input.Strategies
{
    using System;
    using Builder;
    using Core.Controls;
    using DevExpress.Xpf.Editors.Settings;
    using Grid.Dyna.Common;
    using Ixrorio.Core.Matrix;
    using Ixrorio.Core.Primitives;

    public class DynaInputIntCreator : IDynaInputCreator
    {
        private readonly IDynaIntCreator _dynaIntCreator;
        private readonly IDynaCreator _dynaCreator;
        
        public DynaInputIntCreator(IDynaIntCreator dynaIntCreator, 
                                    IDynaCreator dynaCreator)
        {
            _dynaIntCreator = dynaIntCreator;
            _dynaCreator = dynaCreator;
        }

        public System.Windows.FrameworkElementFactory Create(MetaPropertyKey column, DynaFormMode mode, bool isreadonly)
        {
            // Neither the mode nor isreadonly is passed on, so this method does not set a
            // read-only state.
            var inputDescriptor = _dynaCreator.InputDescriptor(column);
            var settings = _dynaIntCreator.MakeDefaultSpinEditSettings(inputDescriptor);
            return _dynaIntCreator.MakeEditSettings(column, settings);
        }

        public bool CanHandle(MetaPropertyKey column, Type type)
        {
            // Type acceptance is left entirely to IDynaIntCreator.
            return _dynaIntCreator.CanHandle(column, type);
        }

        /// <summary>
        /// Never assigned, so always 0.
        /// </summary>
        public int Priority { get; }

        /// <summary>
        /// Both this flag and CanHandleEnableState are fixed at false for integer inputs.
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
