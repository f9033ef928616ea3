/*
 * Supplies nullable int columns with editor settings and cell factories. GetEditSettings gives a
 * plain, unmasked text setting. The two spin-setting builders produce integer-only, right-aligned
 * SpinEditSettings, with bounds taken either from a caller's maximum or from an input descriptor.
 * MakeEditSettings copies such a settings object onto a TextEdit factory bound to the column path.
 * MakeDisplayValueFor shows the DisplayValue trait list instead of the number.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Editors.Settings;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Ui.Controls.Common;
using Ixrorio.DataViewer.Ui.Core.Bindings;
using Ixrorio.DataViewer.Ui.Core.Controls;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{

    public class DynaIntCreator : IDynaIntCreator
    {
        private readonly IDynaCreator _dynaCreator;
        public DynaIntCreator(IDynaCreator dynaCreator)
        {
            _dynaCreator = dynaCreator;
        }
        /// <summary>
        /// Only int? matches, not plain int.
        /// </summary>
        public bool CanHandle(MetaPropertyKey column, Type type)
        {
            return (type == typeof(int?));
        }
        /// <summary>
        /// Column-level settings carry no mask and no bounds; range limits only come in through the
        /// spin settings below.
        /// </summary>
        public BaseEditSettings GetEditSettings(MetaPropertyKey column)
        {
            return new DevExpress.Xpf.Editors.Settings.TextEditSettings()
            {
                MaskType = DevExpress.Xpf.Editors.MaskType.None,
                AllowNullInput = true,
                AllowSpinOnMouseWheel = false
            };
        }
        /// <summary>
        /// The caller supplies the spin settings, for example from the two builders below. Their
        /// bounds, float flag, mask and mask type are read now and stored on the factory, so later
        /// changes to that settings object do not reach cells built from it.
        /// </summary>
        public FrameworkElementFactory MakeEditSettings(MetaPropertyKey column, SpinEditSettings spinEditSettings)
        {
            var editor = new FrameworkElementFactory(typeof(TextEdit))
            {
                Name = "PART_Editor"
            };
            editor.SetValue(TextEdit.MarginProperty, new Thickness(0));
            editor.SetValue(SpinEditSettings.MinValueProperty, spinEditSettings.MinValue);
            editor.SetValue(SpinEditSettings.MaxValueProperty, spinEditSettings.MaxValue);
            editor.SetValue(SpinEditSettings.IsFloatValueProperty, spinEditSettings.IsFloatValue);
            editor.SetValue(SpinEditSettings.MaxValueProperty, spinEditSettings.MaxValue);
            editor.SetValue(TextEdit.MaskProperty, spinEditSettings.Mask);
            editor.SetValue(TextEdit.AllowSpinOnMouseWheelProperty, false);
            editor.SetValue(TextEdit.MaskTypeProperty, spinEditSettings.MaskType);
            editor.SetValue(BaseEdit.AllowNullInputProperty, true);
            editor.SetValue(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Right);
            editor.SetValue(TextEdit.AllowSpinOnMouseWheelProperty, false);
            editor.SetValue(TextEdit.EditValueProperty, _dynaCreator.MakeBindingFor(column.ToBindingPath()));

            return editor;
        }

        /// <summary>
        /// Unlike the decimal variant, this method has no read-only switch, so the list block keeps
        /// its default enabled state.
        /// </summary>
        public FrameworkElementFactory MakeDisplayValueFor(MetaPropertyKey column)
        {
            var listTextBlock = new FrameworkElementFactory(typeof(ListTextBlock))
            {
                Name = "PART_Editor"
            };
            listTextBlock.SetValue(TextEdit.MarginProperty, new Thickness(0));
            listTextBlock.SetValue(ListTextBlock.ItemsSourceProperty, _dynaCreator.MakeTemplateBindingFor(column.ToMatrixPropertyTraitType<MatrixTraitType.DisplayValue>().ToBindingPath()));
            return listTextBlock;
        }
        /// <summary>
        /// Unsigned range: MinValue is fixed at 0 and MaxValue is max, so max 99 allows 0 to 99,
        /// and a null max leaves only the lower bound. Because IsFloatValue is false, the editor
        /// takes whole numbers only.
        /// </summary>
        public SpinEditSettings MakeUIntSpinEditSettings(decimal? max)
        {
            return new SpinEditSettings()
            {
                MaskType = DevExpress.Xpf.Editors.MaskType.None,
                MinValue = 0,
                MaxValue = max,
                AllowNullInput = true,
                IsFloatValue = false,
                HorizontalContentAlignment = DevExpress.Xpf.Editors.Settings.EditSettingsHorizontalAlignment.Right,
               AllowSpinOnMouseWheel = false
            };

        }
        /// <summary>
        /// Same shape as the unsigned builder, but both bounds come from the input descriptor, so
        /// the minimum can be negative when the descriptor allows it.
        /// </summary>
        public SpinEditSettings MakeDefaultSpinEditSettings(IInputDescriptor inputDescriptor)
        {
            return new SpinEditSettings()
            {
                MaskType = DevExpress.Xpf.Editors.MaskType.None,
                MinValue = inputDescriptor.Min,
                MaxValue = inputDescriptor.Max,
                AllowNullInput = true,
                IsFloatValue = false,
                HorizontalContentAlignment = DevExpress.Xpf.Editors.Settings.EditSettingsHorizontalAlignment.Right,
                AllowSpinOnMouseWheel = false
            };
        }
    }
}
