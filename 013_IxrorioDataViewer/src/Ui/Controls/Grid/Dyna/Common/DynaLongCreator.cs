/*
 * Provides grid editing for nullable 64-bit integer columns. CanHandle accepts only long?, and
 * GetEditSettings returns a whole-number spin-edit setting whose limits come from the input
 * descriptor. MakeEditSettings builds a text-editor factory with the same limits and options and
 * binds its value to the column through the shared binding creator.
 */
using System;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Core.Bindings;
using Ixrorio.DataViewer.Ui.Core.Controls;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public class DynaLongCreator : IDynaLongCreator
    {
        private readonly IDynaCreator _dynaCreator;

        public DynaLongCreator(IDynaCreator dynaCreator)
        {
            _dynaCreator = dynaCreator;
        }
        
        /// <summary>
        /// Only the exact type matches, so a non-nullable long or any other integer type is not
        /// claimed; the column key plays no part.
        /// </summary>
        public bool CanHandle(MetaPropertyKey column, Type type) => type == typeof(long?);

        /// <summary>
        /// IsFloatValue false keeps values whole, and AllowNullInput lets the user clear the cell
        /// back to null, matching the long? column type.
        /// </summary>
        public BaseEditSettings GetEditSettings(IInputDescriptor inputDescriptor) => new SpinEditSettings
        {
            MinValue = inputDescriptor.Min,
            MaxValue = inputDescriptor.Max,
            AllowNullInput = true,
            IsFloatValue = false,
            HorizontalContentAlignment = EditSettingsHorizontalAlignment.Right,
            AllowSpinOnMouseWheel = false
        };

        public System.Windows.FrameworkElementFactory MakeEditSettings(MetaPropertyKey column,
                                                                        IInputDescriptor inputDescriptor)
        {
            var editor = new System.Windows.FrameworkElementFactory(typeof(TextEdit))
            {
                Name = "PART_Editor"
            };
            editor.SetValue(System.Windows.FrameworkElement.MarginProperty, new System.Windows.Thickness(0));
            editor.SetValue(SpinEditSettings.MinValueProperty, inputDescriptor.Min);
            editor.SetValue(SpinEditSettings.MaxValueProperty, inputDescriptor.Max);
            editor.SetValue(SpinEditSettings.IsFloatValueProperty, false);
            editor.SetValue(BaseEdit.AllowNullInputProperty, true);
            editor.SetValue(TextEditSettings.AllowSpinOnMouseWheelProperty, false);
            editor.SetValue(System.Windows.Controls.Control.HorizontalContentAlignmentProperty,
                            System.Windows.HorizontalAlignment.Right);
            // The editor's only link to row data is this binding, built by the shared creator from
            // the column's own binding path.
            editor.SetValue(BaseEdit.EditValueProperty, _dynaCreator.MakeBindingFor(column.ToBindingPath()));
            return editor;
        }
    }
}
