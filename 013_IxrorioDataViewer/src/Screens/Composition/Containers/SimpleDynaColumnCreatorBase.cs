using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using Meldemex.Core.Extensions;
using DevExpress.Xpf.Editors;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Screens.Composition.Converters;
using Ixrorio.DataViewer.Screens.Composition.Strategies;
using DevExpress.Xpf.Grid;
using Ixrorio.DataViewer.Screens.Controls.Grid;
using Ixrorio.DataViewer.Screens.Viewer;
using DataTemplate = System.Windows.DataTemplate;

namespace Ixrorio.DataViewer.Screens.Composition.Containers
{
    /// <summary>
    /// Implements core functionality for DynaColumn creation as defined by ISimpleDynaColumnCreator
    /// This core functionality provides contracts and utilities common to Simple and Matrix DynaColumn creators
    /// </summary>
    public abstract class SimpleDynaColumnCreatorBase
    {
        /// <summary>
        /// The binding cell style prefix token which is the form of a necessary binding string to support print cell style manipulation
        /// </summary>
        public const string BindingCellStylePrefixToken = "RowData.Row.{0}";

        /// <summary>
        /// Name of the editor part inside a grid cell template.
        /// </summary>
        public const string EditorName = "PART_Editor";
        /// <summary>
        /// Lower width bound in device-independent units, applied both to the grid column and to
        /// the wrapped header TextBlock so the two agree.
        /// </summary>
        protected const double MinimumWidth = 50;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimpleDynaColumnCreatorBase"/> class.
        /// </summary>
        protected SimpleDynaColumnCreatorBase(IDynaColumnCaptionResolver dynaColumnCaptionResolver)
        {
            // The resolver is stored as given. Caption lookups on a null resolver fail only when a
            // header is requested, not here.
            DynaColumnCaptionResolver = dynaColumnCaptionResolver;
        }

        protected IDynaColumnCaptionResolver DynaColumnCaptionResolver { get; private set; }

        /// <summary>
        /// Makes the binding for the specified binding path.
        /// </summary>
        /// <param name="bindingPath">The binding path.</param>
        /// <param name="bindingMode">The binding mode.</param>
        /// <returns></returns>
        protected internal Binding MakeBindingFor(string bindingPath, BindingMode bindingMode = BindingMode.TwoWay)
        {
            return new Binding(bindingPath)
            {
                Mode = bindingMode,
                Converter =
                    new GenericConverter(ConvertSourceValueToUiDisplay,
                                         ConvertUiValueToSource)
            };
        }

        /// <summary>
        /// Makes the property changed template binding for.
        /// </summary>
        /// <param name="bindingPath">The binding path.</param>
        /// <returns></returns>
        protected internal Binding MakePropertyChangedTemplateBindingFor(string bindingPath)
        {
            // The path is prefixed as "RowData.Row.{0}", so "Age" becomes "RowData.Row.Age". This
            // reaches the row object from a cell template's data context. PropertyChanged pushes
            // every keystroke to the source.
            return new Binding(BindingCellStylePrefixToken.FormatWith(bindingPath))
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };
        }

        /// <summary>
        /// Makes the template binding for the specified binding path.
        /// </summary>
        /// <param name="bindingPath">The binding path.</param>
        /// <param name="mode">The mode.</param>
        /// <returns></returns>
        protected internal Binding MakeTemplateBindingFor(string bindingPath, BindingMode mode = BindingMode.TwoWay)
        {
            // Same prefixed path as above, but routed through the display converter, so exception
            // values render as "****".
            return new Binding(BindingCellStylePrefixToken.FormatWith(bindingPath))
            {
                Mode = mode,
                Converter =
                    new GenericConverter(ConvertSourceValueToUiDisplay,
                                         ConvertUiValueToSource)
            };
        }

        /// <summary>
        /// Makes the one way template binding for the specified binding path.
        /// </summary>
        /// <param name="bindingPath">The binding path.</param>
        protected internal Binding MakeOneWayTemplateBindingFor(string bindingPath)
        {
            // OneWay, so the ConvertBack delegate is never used here even though it is supplied.
            return new Binding(BindingCellStylePrefixToken.FormatWith(bindingPath))
            {
                Mode = BindingMode.OneWay, 
                Converter =
                    new GenericConverter(ConvertSourceValueToUiDisplay,
                                         ConvertUiValueToSource)
            };
        }


        /// <summary>
        /// Gets the matrix relative source binding.
        /// </summary>
        /// <returns></returns>
        protected internal Binding GetMatrixRelativeSourceBinding()
        {
            // Binds to the nearest DataViewerDynaGridBase ancestor (level 1), giving cell
            // templates access to the hosting grid.
            return new Binding
            {
                RelativeSource =
                    new RelativeSource(RelativeSourceMode.FindAncestor, typeof (DataViewerDynaGridBase), 1)
            };
        }

        /// <summary>
        /// Values that hold an exception are masked as "****" instead of showing the exception
        /// text. Any other value, null included, passes through unchanged.
        /// </summary>
        protected virtual object ConvertSourceValueToUiDisplay(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if(value is System.Exception)
            {
                return "****";
            }

            return value;
        }

        /// <summary>
        /// Identity conversion: edited values reach the source without translation.
        /// </summary>
        protected virtual object ConvertUiValueToSource(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            return value;
        }

        /// <summary>
        /// Returns the style for print cells
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        protected virtual Style MakePrintCellStyle(MatrixProperty column)
        {
            // The print cell binds Text to the row-prefixed column path through the display converter,
            // so printed exception values are masked. The mask is used as the display format.
            var printStyle = new Style(typeof (TextEdit))
            {
                TargetType = typeof (TextEdit),
                Setters =
                {
                    new Setter {Property = TextEdit.MaskUseAsDisplayFormatProperty, Value = true},
                    new Setter
                    {
                        Property = TextEditBase.TextProperty, // same as TextEdit.TextProperty
                        Value = MakeOneWayTemplateBindingFor(column.ToString())
                    },
                }
            };

            return printStyle;
        }

        /// <summary>
        /// Gets the header caption.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <returns></returns>
        public virtual string GetHeaderCaption(MatrixProperty column)
        {
            // Always an empty facility code, so the lookup key is not narrowed by facility.
            var facilityCode = string.Empty;

            var headerCaption =
                DynaColumnCaptionResolver.GetHeaderCaption(
                    column.ToMetaPropertyKey().GetColumnDescriptorLookupKey(facilityCode));

            return headerCaption;
        }

        /// <summary>
        /// Gets the header style.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <returns></returns>
        protected virtual Style GetHeaderStyle(MatrixProperty column)
        {
            // Forces black header text, overriding any theme foreground on the header content.
            var columnHeaderContentStyle = new Style(typeof (HeaderContentControl));
            var foregroundSetter = new Setter
            {
                Property = TextElement.ForegroundProperty,
                Value = new SolidColorBrush(Colors.Black)
            };

            columnHeaderContentStyle.Setters.Add(foregroundSetter);

            return columnHeaderContentStyle;
        }

        /// <summary>
        /// Gets the header template.
        /// </summary>
        /// <param name="column">The column.</param>
        /// <returns></returns>
        protected DataTemplate GetHeaderTemplate(MatrixProperty column)
        {
            var templateTextBlock = new FrameworkElementFactory(typeof (TextBlock));
            templateTextBlock.SetValue(TextBlock.TextProperty, GetHeaderCaption(column));
            templateTextBlock.SetValue(TextBlock.TextWrappingProperty, TextWrapping.Wrap);
            templateTextBlock.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            templateTextBlock.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
            templateTextBlock.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            templateTextBlock.SetValue(FrameworkElement.MinWidthProperty, MinimumWidth);

            // A FrameworkElementFactory is used because the template is built in code. Every
            // column gets its own template with its caption fixed at creation time.
            var headerTemplate = new DataTemplate {VisualTree = templateTextBlock};
            return headerTemplate;
        }
    }
}
