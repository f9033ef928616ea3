/*
 * Creates the cell elements for nullable decimal columns. One is a numeric masked text editor that
 * takes its mask per row from a bound DecimalMask trait. The other is a list text block that shows
 * the column's DisplayValue trait. Both get their bindings through IDynaCreator and are returned
 * as factories for templates to instantiate.
 */
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Controls.Common;
using Ixrorio.DataViewer.Ui.Core.Bindings;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public class DynaDecimalCreator : IDynaDecimalCreator
    {
        private readonly IDynaCreator _dynaCreator;
        public DynaDecimalCreator(IDynaCreator dynaCreator)
        {
            _dynaCreator = dynaCreator;
        }
        public FrameworkElementFactory MakeEditSettings(MetaPropertyKey column)
        {
            var editor = new FrameworkElementFactory(typeof(TextEdit))
            {
                Name = "PART_Editor"
            };
            editor.SetValue(TextEdit.MaskTypeProperty, MaskType.Numeric);
            // The mask is bound rather than fixed, so each row can carry its own mask in the
            // column's DecimalMask trait, while the mask type stays Numeric.
            editor.SetValue(TextEdit.MaskProperty, _dynaCreator.MakeBindingFor(column.ToMatrixPropertyTraitType<MatrixTraitType.DecimalMask>().ToString()));
            editor.SetValue(BaseEdit.AllowNullInputProperty, true);
            editor.SetValue(TextEdit.AllowSpinOnMouseWheelProperty, false);
            // Because the mask is also the display format, the value shows formatted even when the
            // cell is not being edited.
            editor.SetValue(TextEdit.MaskUseAsDisplayFormatProperty, true);
            editor.SetValue(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Right);
            editor.SetValue(BaseEdit.EditValueProperty, _dynaCreator.MakeBindingFor(column.ToBindingPath()));
            return editor;
        }

        public FrameworkElementFactory MakeDisplayValueFor(MetaPropertyKey column, bool isreadonly)
        {
            var listTextBlock = new FrameworkElementFactory(typeof(ListTextBlock))
            {
                Name = "PART_Editor"
            };
            listTextBlock.SetValue(TextEdit.MarginProperty, new Thickness(0));
            // A read-only field gets a disabled list; an editable one an enabled list.
            listTextBlock.SetValue(UIElement.IsEnabledProperty, !isreadonly);
            // ItemsSource is a template binding to the DisplayValue trait path, so the block shows
            // that trait's list and not the raw decimal.
            listTextBlock.SetValue(ListTextBlock.ItemsSourceProperty, _dynaCreator.MakeTemplateBindingFor(column.ToMatrixPropertyTraitType<MatrixTraitType.DisplayValue>().ToBindingPath()));
            return listTextBlock;
        }

        public bool CanHandle(MetaPropertyKey column, System.Type type)
        {
            return (type == typeof(decimal?));
        }
    }
}
