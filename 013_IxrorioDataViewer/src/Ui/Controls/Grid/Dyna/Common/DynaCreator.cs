/*
 * Builds the WPF bindings, DevExpress editor styles and header or label templates that a dynamic
 * grid uses for a column identified by a MetaPropertyKey. Each Make*Binding method inserts the
 * column path into BaseBindingPrefixToken.Value, copies the prefix's RelativeSource when it has
 * one, and, unless a converter is passed, uses a GenericConverter built from the two virtual
 * conversion hooks. Captions come from the column descriptor provider, tooltips from the tooltip
 * provider, foreground brushes from the brush resolver, and edit masks from an input descriptor
 * chosen by the strategy chooser. Subclasses can override Priority, the conversion hooks,
 * MakePrintCellStyle and GetHeaderStyle.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using Meldemex.Core.Extensions;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;
using DevExpress.Xpf.Printing;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Composition.Converters;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Ui.Controls.Common;
using Ixrorio.DataViewer.Ui.Controls.Input;
using Ixrorio.DataViewer.Ui.Core.Bindings;
using Ixrorio.DataViewer.Ui.Core.Controls;
using Ixrorio.DataViewer.Ui.Core.Matrix;
using Ixrorio.Core.Matrix;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common
{
    public class DynaCreator : IDynaCreator
    {
        /// <summary>
        /// Used only by InputDescriptor, which asks it for a strategy whose CanHandle accepts the
        /// column's lookup key.
        /// </summary>
        private readonly Meldemex.Core.Helpers.IStrategyChooser<IInputDescriptorCreationStrategy> _inputDescriptorFactoryCreationStrategyChooser;
        private readonly IToolTipProvider _toolTipProvider;
        private readonly IColumnDescriptorProviderModel _columnDescriptorProviderModel;
        private readonly IBrushResolver _brushResolver;
        /// <summary>
        /// Its Value is the format template that every binding path in this class is inserted into;
        /// it is set only in the constructor.
        /// </summary>
        public BaseBindingPrefix BaseBindingPrefixToken { get; private set; }
        /// <summary>
        /// Priority returns PriorityDefault unless a subclass overrides it.
        /// </summary>
        public const int PriorityDefault = 1;
        public const int PrioritySubTable = 10;
        public const int PriorityShuntRating = 10;
        public const string EditorName = "PART_Editor";
        public const string LabelName = "PART_Label";
        /// <summary>
        /// Applied as MinWidth to the header TextBlock built in GetHeaderTemplate.
        /// </summary>
        public const double MinimumWidth = 50.0;

        public DynaCreator(IToolTipProvider toolTipProvider
                          , Meldemex.Core.Helpers.IStrategyChooser<IInputDescriptorCreationStrategy>
                            inputDescriptorFactoryStrategyChooser
                          , IColumnDescriptorProviderModel columnDescriptorProviderModel
                          , BaseBindingPrefix baseBindingPrefix
                          , IBrushResolver brushResolver)
        {
            BaseBindingPrefixToken = baseBindingPrefix;
            _toolTipProvider = toolTipProvider;
            _brushResolver = brushResolver;
            _inputDescriptorFactoryCreationStrategyChooser = inputDescriptorFactoryStrategyChooser;
            _columnDescriptorProviderModel = columnDescriptorProviderModel;
        }

        public virtual int Priority => PriorityDefault;

        /// <summary>
        /// Two-way binding that writes back to the source on every property change; a
        /// caller-supplied converter replaces the default GenericConverter. MakePrintCellStyle
        /// builds its Text binding through this method.
        /// </summary>
        public Binding MakeBindingFor(string bindingPath, IValueConverter converter = null)
        {
            var binding = new Binding(BaseBindingPrefixToken.Value.FormatWith(bindingPath))
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = converter ?? new GenericConverter(ConvertSourceValueToUiDisplay
                                 , ConvertUiValueToSource)
            };

            // Without a RelativeSource the binding resolves against the element's DataContext.
            if (BaseBindingPrefixToken.HasRelativeSource)
            {
                binding.RelativeSource = BaseBindingPrefixToken.RelativeSource;
            }

            return binding;
        }

        /// <summary>
        /// Same as MakeBindingFor except that it takes no converter, so it always uses the default
        /// GenericConverter.
        /// </summary>
        public Binding MakeUpdateTemplateBindingFor(string bindingPath)
        {
            var binding = new Binding(BaseBindingPrefixToken.Value.FormatWith(bindingPath))
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = new GenericConverter(ConvertSourceValueToUiDisplay, ConvertUiValueToSource)
            };

            if (BaseBindingPrefixToken.HasRelativeSource)
            {
                binding.RelativeSource = BaseBindingPrefixToken.RelativeSource;
            }

            return binding;
        }

        /// <summary>
        /// OneWayToSource: changes flow only from the bound UI property to the source, never back.
        /// </summary>
        public Binding MakeOneWayUpdateTemplateBindingFor(string bindingPath, IValueConverter converter = null)
        {
            var binding = new Binding(BaseBindingPrefixToken.Value.FormatWith(bindingPath))
            {
                Mode = BindingMode.OneWayToSource,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = converter ??
                            new GenericConverter(ConvertSourceValueToUiDisplay
                                , ConvertUiValueToSource)
            };

            if (BaseBindingPrefixToken.HasRelativeSource)
            {
                binding.RelativeSource = BaseBindingPrefixToken.RelativeSource;
            }

            return binding;
        }

        /// <summary>
        /// Binding.ConverterParameter is not a dependency property, so the converter receives the
        /// Binding object itself rather than a value it evaluates to.
        /// </summary>
        public Binding MakeTemplateBindingFor(string bindingPath, IValueConverter converter = null, Binding converterParameterBinding = null)
        {
            var binding = new Binding(BaseBindingPrefixToken.Value.FormatWith(bindingPath))
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = converter ?? new GenericConverter(ConvertSourceValueToUiDisplay, ConvertUiValueToSource),
                ConverterParameter = converterParameterBinding
            };

            if (BaseBindingPrefixToken.HasRelativeSource)
            {
                binding.RelativeSource = BaseBindingPrefixToken.RelativeSource;
            }

            return binding;
        }

        /// <summary>
        /// OneTime: the source is read once when the binding is applied, and later source changes
        /// are not shown.
        /// </summary>
        public Binding MakeOneTimeTemplateBindingFor(string bindingPath, IValueConverter converter = null)
        {
            var binding = new Binding(BaseBindingPrefixToken.Value.FormatWith(bindingPath))
            {
                Mode = BindingMode.OneTime,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = converter ?? new GenericConverter(ConvertSourceValueToUiDisplay, ConvertUiValueToSource)
            };

            if (BaseBindingPrefixToken.HasRelativeSource)
            {
                binding.RelativeSource = BaseBindingPrefixToken.RelativeSource;
            }

            return binding;
        }

        /// <summary>
        /// OneWay: source changes update the UI, but UI edits are not written back.
        /// </summary>
        public Binding MakeOneWayTemplateBindingFor(string bindingPath, IValueConverter converter = null)
        {
            var binding = new Binding(BaseBindingPrefixToken.Value.FormatWith(bindingPath))
            {
                Mode = BindingMode.OneWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
                Converter = converter ?? new GenericConverter(ConvertSourceValueToUiDisplay, ConvertUiValueToSource)
            };

            if (BaseBindingPrefixToken.HasRelativeSource)
            {
                binding.RelativeSource = BaseBindingPrefixToken.RelativeSource;
            }

            return binding;
        }

        /// <summary>
        /// An Exception held as the value is displayed as "****"; any other value, null included,
        /// passes through unchanged.
        /// </summary>
        protected virtual object ConvertSourceValueToUiDisplay(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is Exception)
            {
                return "****";
            }
            return value;
        }

        /// <summary>
        /// Identity by default; subclasses override it to convert edited values before they reach
        /// the source.
        /// </summary>
        protected virtual object ConvertUiValueToSource(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        /// <summary>
        /// Binds TextEdit.Text to the column's DisplayValue trait path with the default binding
        /// mode and no converter, so, unlike MakeBindingFor, Exception values are not masked.
        /// </summary>
        public Style MakeSimpleDisplayPrintCellStyle(MetaPropertyKey column)
        {
            var style = new Style(typeof(TextEdit));
            style.Setters.Add(new Setter(TextEdit.MaskUseAsDisplayFormatProperty, true));
            style.Setters.Add(new Setter(TextEdit.TextProperty,
                new Binding(BaseBindingPrefixToken.Value.FormatWith(
                        column.ToMatrixPropertyTraitType<MatrixTraitType.DisplayValue>().ToBindingPath()))
                        {
                            UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
                        }));

            return style;
        }

        /// <summary>
        /// The inner ListTextBlockDisplayEdit is put into printing mode and gets its ItemsSource
        /// from the DisplayValue path. For export the inner element is written as text with a zero
        /// border, while the outer style marks the edit as a panel.
        /// </summary>
        public Style MakeListDisplayValuePrintCellStyle(MetaPropertyKey column)
        {
            var bindingPath = BaseBindingPrefixToken.Value.FormatWith(
                column.ToMatrixPropertyTraitType<MatrixTraitType.DisplayValue>().ToBindingPath());

            var template = new FrameworkElementFactory(typeof(ListTextBlockDisplayEdit));
            template.SetValue(BaseEdit.IsPrintingModeProperty, true);
            template.SetValue(ListTextBlockDisplayEdit.ItemsSourceProperty, new Binding(bindingPath)
            {
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged,
            });
            template.SetValue(ExportSettings.TargetTypeProperty, TargetType.Text);
            template.SetValue(ExportSettings.BorderThicknessProperty, new Thickness(0.0));

            return new Style(typeof(BaseEdit))
            {
                Setters =
                {
                    new Setter(Control.TemplateProperty
                            , new ControlTemplate
                              {
                                VisualTree = template
                              })
                  , new Setter(ExportSettings.TargetTypeProperty, TargetType.Panel)
                }
            };
        }

        /// <summary>
        /// The input descriptor's mask serves as both the display format string and the edit mask,
        /// and MaskUseAsDisplayFormat makes the printed text follow that mask.
        /// </summary>
        public virtual Style MakePrintCellStyle(MetaPropertyKey column, IValueConverter converter = null)
        {
            IInputDescriptor inputDescriptor = InputDescriptor(column);

            var style = new Style(typeof(TextEdit));
            style.Setters.Add(new Setter(TextEdit.MaskUseAsDisplayFormatProperty, true));
            style.Setters.Add(new Setter(BaseEdit.DisplayFormatStringProperty, inputDescriptor.Mask));
            style.Setters.Add(new Setter(TextEdit.MaskProperty, inputDescriptor.Mask));
            style.Setters.Add(new Setter(TextEdit.MaskTypeProperty, inputDescriptor.MaskType));
            // The raw column path is passed here, and MakeBindingFor applies the prefix once.
            style.Setters.Add(new Setter(TextEdit.TextProperty, MakeBindingFor(column.ToBindingPath(), converter)));
            return style;
        }

        /// <summary>
        /// First looks up a descriptor for the given facility, then clears FacilityCode on the same
        /// key and retries. For facility "X" with only a facility-less descriptor present, the
        /// second lookup supplies the caption; if neither exists, "X" itself is returned as the
        /// caption.
        /// </summary>
        public string GetHeaderCaption(MetaPropertyKey column, string facilityCode)
        {
            var lookupKey = column.GetColumnDescriptorLookupKey(facilityCode);
            var descriptor = _columnDescriptorProviderModel.GetColumnDescriptor(lookupKey);
            if (descriptor == null)
            {
                lookupKey.FacilityCode = null;
                descriptor = _columnDescriptorProviderModel.GetColumnDescriptor(lookupKey);
            }

            return descriptor == null ? facilityCode : descriptor.Caption;
        }

        /// <summary>
        /// Delegates directly to the tooltip provider.
        /// </summary>
        public string GetHeaderToolTip(MetaPropertyKey column)
        {
            return _toolTipProvider.GetToolTip(column);
        }

        /// <summary>
        /// Colors.Black.ToString() yields "#FF000000", which already starts with '#', so the
        /// resolver parses it to black; the fallback is also black, so the header foreground is
        /// black either way.
        /// </summary>
        public virtual Style GetHeaderStyle(MetaPropertyKey column)
        {
            var placeholderColor = Colors.Black.ToString();

            return new Style(typeof(HeaderContentControl))
            {
                Setters = {
                          new Setter(TextElement.ForegroundProperty
                                        , _brushResolver.Resolve(placeholderColor, Colors.Black))
                          }
            };
        }

        /// <summary>
        /// Produces a centred TextBlock showing the caption and tooltip with a black foreground, at
        /// least MinimumWidth wide.
        /// </summary>
        public DataTemplate GetHeaderTemplate(MetaPropertyKey column, string facilityCode)
        {
            var placeholderColor = Colors.Black.ToString();

            var brush = _brushResolver.Resolve(placeholderColor, Colors.Black);

            var template = new FrameworkElementFactory(typeof(TextBlock));

            template.SetValue(TextBlock.TextProperty, GetHeaderCaption(column, facilityCode));
            template.SetValue(TextBlock.ForegroundProperty
                       , brush);
            template.SetValue(FrameworkElement.ToolTipProperty, GetHeaderToolTip(column));

            template.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center);
            template.SetValue(FrameworkElement.VerticalAlignmentProperty, VerticalAlignment.Center);
            template.SetValue(FrameworkElement.MinWidthProperty, MinimumWidth);

            if (IsRequiredColumn(column))
            {
                template.SetValue(TextBlock.FontWeightProperty, FontWeights.Bold);
            }
            return new DataTemplate
            {
                VisualTree = template
            };
        }

        /// <summary>
        /// The specification's CaptionForeground is used when it is non-empty; an empty value, or
        /// one the resolver cannot parse, such as a colour name with no '#', gives black.
        /// </summary>
        public DataTemplate GetLabelTemplate(MetaPropertyKey column, DynaInputBuilderSpecification specification, string facilityCode)
        {
            var placeholderColor = Colors.Black.ToString();
            var brush = _brushResolver.Resolve(specification.CaptionForeground.IsNotEmpty()
                        ? specification.CaptionForeground
                        : placeholderColor, Colors.Black);

            // Naming the TextBlock with LabelName lets it be found by name inside the instantiated
            // template.
            var template = new FrameworkElementFactory(typeof(TextBlock), LabelName);
            template.SetValue(TextBlock.TextProperty, GetHeaderCaption(column, facilityCode));
            template.SetValue(TextBlock.ForegroundProperty
                       , brush);
            template.SetValue(FrameworkElement.ToolTipProperty, GetHeaderToolTip(column));

            // Wrapping comes from the specification; the remaining setters fix justified
            // alignment, display-mode text rendering, pixel snapping and a 5-unit right margin.
            template.SetValue(TextBlock.TextWrappingProperty, specification.Wrapping);
            template.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Justify);
            template.SetValue(TextOptions.TextFormattingModeProperty, TextFormattingMode.Display);
            template.SetValue(UIElement.SnapsToDevicePixelsProperty, true);
            template.SetValue(FrameworkElement.MarginProperty, new Thickness(0, 0, 5, 0));

            if (IsRequiredColumn(column))
            {
                template.SetValue(TextBlock.FontWeightProperty, FontWeights.Bold);
            }
            return new DataTemplate
            {
                VisualTree = template
            };
        }

        public bool IsRequiredColumn(MetaPropertyKey column)
        {
            return false;
        }

        /// <summary>
        /// Looks up the descriptor with an empty facility code rather than a specific facility;
        /// true only when a descriptor exists and reports IsPickList.
        /// </summary>
        public bool HasDisplayValue(MetaPropertyKey column)
        {
            var facilityCode = "";

            var key = column.GetColumnDescriptorLookupKey(facilityCode);

            var descriptor = _columnDescriptorProviderModel.GetColumnDescriptor(key);

            return descriptor != null && descriptor.IsPickList();
        }

        /// <summary>
        /// Case-sensitive substring match on the property name, so "ElevationOffset" counts but
        /// "latitude" does not; a null PropertyName throws.
        /// </summary>
        public bool IsGpsField(MetaPropertyKey column)
        {
            return column.PropertyName.Contains("Elevation")
                   || column.PropertyName.Contains("Latitude")
                   || column.PropertyName.Contains("Longitude");
        }

        /// <summary>
        /// Builds the lookup key with an empty facility code, picks the strategy that can handle
        /// it, and lets that strategy create the descriptor supplying the mask and mask type.
        /// </summary>
        public IInputDescriptor InputDescriptor(MetaPropertyKey column)
        {
            var facilityCode = "";

            var key = column.GetColumnDescriptorLookupKey(facilityCode);

            return _inputDescriptorFactoryCreationStrategyChooser.Choose(x => x.CanHandle(key)).Create(key);
        }
    }
}
