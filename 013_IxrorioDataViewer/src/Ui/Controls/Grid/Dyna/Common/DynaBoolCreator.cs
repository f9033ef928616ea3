/*
 * Makes the WPF element factories that show and edit nullable bool columns in the grid: an
 * editable check box, a display-only check box and a radio button template. Each binding comes
 * from the injected IDynaCreator and is built on the column's binding path. The methods only
 * describe elements, which the templates holding them instantiate later.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using DevExpress.Xpf.Editors;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Core.Bindings;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public class DynaBoolCreator : IDynaBoolCreator
    {
        private readonly IDynaCreator _dynaCreator;

        public DynaBoolCreator(IDynaCreator dynaCreator)
        {
            _dynaCreator = dynaCreator;
        }

        /// <summary>
        /// Matches only bool?, so a non-nullable bool column is not handled here.
        /// </summary>
        public bool CanHandle(MetaPropertyKey column, System.Type type)
        {
            return (type == typeof(bool?));
        }

        /// <summary>
        /// The PART_Editor name marks this element as the cell's editor inside the DevExpress grid
        /// template. With ClickMode.Press the box toggles on mouse down, so a single press in a
        /// cell changes the value.
        /// </summary>
        public FrameworkElementFactory MakeCheckBoxEdit(MetaPropertyKey column, bool isReadonly)
        {
            var editor = new FrameworkElementFactory(typeof(CheckEdit))
            {
                Name = "PART_Editor"
            };
            // Three-state is off, so clicks cycle only between true and false even though the
            // bound type is bool?.
            editor.SetValue(ToggleButton.IsThreeStateProperty, false);
            editor.SetValue(ButtonBase.ClickModeProperty, ClickMode.Press);
            editor.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            editor.SetValue(ToggleButton.IsCheckedProperty, _dynaCreator.MakeUpdateTemplateBindingFor(column.ToBindingPath()));
            if (isReadonly)
            {
                editor.SetValue(BaseEdit.IsReadOnlyProperty, true);
            }
            return editor;
        }

        /// <summary>
        /// Display-only variant: it uses a one-way binding and has no PART_Editor name or read-only
        /// switch, because changes never flow back.
        /// </summary>
        public FrameworkElementFactory MakeDisplayCheckBoxEdit(MetaPropertyKey column)
        {
            var editor = new FrameworkElementFactory(typeof(CheckEdit));
            editor.SetValue(ToggleButton.IsThreeStateProperty, false);
            editor.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            editor.SetValue(ToggleButton.IsCheckedProperty, _dynaCreator.MakeOneWayTemplateBindingFor(column.ToBindingPath()));
            return editor;
        }

        public DataTemplate MakeRadioButtonTemplate(MetaPropertyKey column, MetaPropertyKey groupNameKey, bool isReadonly)
        {
            var editor = new FrameworkElementFactory(typeof(Meldemex.Ui.Core.Controls.Buttons.RadioButtonExtended));
            editor.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Center);
            editor.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            editor.SetValue(Meldemex.Ui.Core.Controls.Buttons.RadioButtonExtended.IsCheckedRealProperty, _dynaCreator.MakeUpdateTemplateBindingFor(column.ToBindingPath()));
            // A read-only radio button is made blind to mouse hits rather than being given a
            // read-only property.
            if (isReadonly)
            {
                editor.SetValue(UIElement.IsHitTestVisibleProperty, false);
            }
            // Unlike the check box methods, this one wraps the factory in a DataTemplate before
            // returning it.
            return new DataTemplate { VisualTree = editor };
        }
    }
}
