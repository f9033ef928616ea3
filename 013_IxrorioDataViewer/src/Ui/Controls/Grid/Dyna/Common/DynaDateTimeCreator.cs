/*
 * Supplies nullable DateTime columns with a masked text editor rather than a date picker. Both the
 * column-level TextEditSettings and the in-cell editor factory take their mask type, mask and
 * display-format flag from the column's input descriptor, which comes from IDynaCreator. Both use
 * GetLength for the maximum text length.
 */
using System;
using System.Windows;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Core.Bindings;
using Ixrorio.DataViewer.Ui.Core.Controls;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public class DynaDateTimeCreator : IDynaDateTimeCreator
    {
        private readonly IDynaCreator _dynaCreator;
        public DynaDateTimeCreator(IDynaCreator dynaCreator)
        {
            _dynaCreator = dynaCreator;
        }
        public bool CanHandle(MetaPropertyKey column, Type type)
        {
            return (type == typeof(DateTime?));
        }
        /// <summary>
        /// Used for a column's EditSettings. Unlike the factory below, it always sets MaxLength, so
        /// a descriptor Length of 0 passes through as 0.
        /// </summary>
        public BaseEditSettings GetEditSettings(MetaPropertyKey column)
        {
            var inputDescriptor = _dynaCreator.InputDescriptor(column);
            return new TextEditSettings()
            {
                AcceptsReturn = false,
                AllowNullInput = true,
                AllowSpinOnMouseWheel = false,
                MaskType = inputDescriptor.MaskType,
                Mask = inputDescriptor.Mask,
                MaskUseAsDisplayFormat = inputDescriptor.MaskUseAsDisplayFormat,
                MaxLength = (int)GetLength(inputDescriptor)
            };
        }
        /// <summary>
        /// Builds the in-cell editor and binds EditValue with MakeBindingFor on the column path;
        /// the read-only flag is always written, true or false.
        /// </summary>
        public FrameworkElementFactory MakeEditSettings(MetaPropertyKey column, bool isReadOnly)
        {
            var inputDescriptor = _dynaCreator.InputDescriptor(column);
            var editor = new FrameworkElementFactory(typeof(TextEdit))
            {
                Name = "PART_Editor"
            };
            editor.SetValue(TextEdit.MarginProperty, new Thickness(0));
            editor.SetValue(TextEdit.AllowSpinOnMouseWheelProperty, false);
            editor.SetValue(TextEdit.MaskTypeProperty, inputDescriptor.MaskType);
            editor.SetValue(TextEdit.MaskProperty, inputDescriptor.Mask);
            editor.SetValue(TextEdit.MaskUseAsDisplayFormatProperty, inputDescriptor.MaskUseAsDisplayFormat);
            editor.SetValue(BaseEdit.AllowNullInputProperty, true);
            editor.SetValue(BaseEdit.EditValueProperty, _dynaCreator.MakeBindingFor(column.ToBindingPath()));
            editor.SetValue(BaseEdit.IsReadOnlyProperty, isReadOnly);
            // A null Length becomes 10, and the cast truncates a fractional length, so 12.7 gives
            // 12. MaxLength is applied only when the result is positive.
            var length =(int)GetLength(inputDescriptor);
            if (length > 0)
            {
                editor.SetValue(TextEdit.MaxLengthProperty, length);
            }

            // Selecting all text on focus lets typing replace the whole masked value at once.
            editor.SetValue(TextEdit.SelectAllOnGotFocusProperty, true);
            return editor;
        }
        private decimal GetLength(IInputDescriptor inputDescriptor)
        {
            return inputDescriptor.Length ?? 10;
        }
    }
}
