/*
 * Builds editable form inputs for metadata properties. Each input pairs a label template from an
 * IDynaCreator with a WPF DataTemplate holding an editor. The editor comes from the
 * highest-priority IDynaInputCreator that accepts the property's nullable .NET type. The factory
 * then sizes that editor and gives it a style whose bindings and triggers follow per-row trait
 * values under "BindingRow." on the nearest binding-row ancestor. Editors that derive from
 * BaseEdit also get a border template parsed from generated XAML, which shows error and warning
 * icons and can swap in a not-applicable template.
 */
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Meldemex.Ui.Core.Extensions;
using DevExpress.Xpf.Editors;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Composition.Converters;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Ui.Controls.Grid.Dyna;
using Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common;
using Ixrorio.DataViewer.Ui.Controls.Input.Builder;
using Ixrorio.DataViewer.Ui.Controls.Input.Builder.Strategies;
using Ixrorio.DataViewer.Ui.Controls.Input.Strategies;
using Ixrorio.DataViewer.Ui.Core;
using Ixrorio.DataViewer.Ui.Core.Bindings;
using Ixrorio.DataViewer.Ui.Core.Matrix;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Automation;
using Condition = System.Windows.Condition;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using MatrixTraitType = Ixrorio.DataViewer.Ui.Core.Matrix.MatrixTraitType;

namespace Ixrorio.DataViewer.Ui.Controls.Input
{
        /// <summary>
        /// Implements IDynaInputCreatorFactory and holds no per-call state, so one instance can
        /// create inputs for many columns.
        /// </summary>
        public class DynaInputCreatorFactory : IDynaInputCreatorFactory
        {
                /// <summary>
                /// Decides whether GetTooltipBinding adds an inherited-value tooltip to the editor
                /// presenter.
                /// </summary>
                private readonly IToolTipProvider _toolTipProvider;
                /// <summary>
                /// Candidate editor creators; the private Create orders them by Priority and picks
                /// the first that accepts the column.
                /// </summary>
                private readonly IEnumerable<IDynaInputCreator> _inputCreators;
                /// <summary>
                /// Supplies label templates and the one-way template bindings used for the font and
                /// background traits in GetInputStyle.
                /// </summary>
                private readonly IDynaCreator _dynaCreater;
                private readonly IColumnDescriptorProviderModel _columnProviderModel;
                /// <summary>
                /// Shared converter that turns hex color strings into brushes for the skip and
                /// disabled trigger backgrounds.
                /// </summary>
                private readonly BrushConverter _brushConverter = new BrushConverter();
                /// <summary>
                /// Serves both as the default item height in the public Create and as the minimum
                /// height for editors that do not use the item height.
                /// </summary>
                private const double DefaultHeightOfEditor = 22;
                /// <summary>
                /// DataType codes that force an input to read-only whatever the caller asked;
                /// GetPropertyIsReadonlyOverride compares the upper-cased DataType against these.
                /// </summary>
                private readonly string[] _isReadonlyPropertyDataTypeOverrides = new[] { "GELEV", "GLAT", "GLONG", "RFID", "S2", "D2", "V2", "A2" };

                /// <summary>
                /// Builds the IDynaCreator with the column provider model and the base binding
                /// prefix set on it, and registers it in a child container. It then resolves the
                /// input creators from a further child container that also holds the column
                /// provider model.
                /// </summary>
                public DynaInputCreatorFactory(IContainer container, IToolTipProvider toolTipProvider, IColumnDescriptorProviderModel columnProviderModel, IFactory<IDynaCreator> dynaCreatorFactory)
                {
                        _toolTipProvider = toolTipProvider;
                        _columnProviderModel = columnProviderModel;
                        var childContainer = container.CreateChildContainer(x =>
                        {
                                x.Set(dynaCreatorFactory.Create(d =>
                                {
                                        d.Set(columnProviderModel).Set(GetBaseBindingPrefix());
                                }));
                        });
                        // Resolved from the child container so the instance used here is the one
                        // built with this factory's binding prefix.
                        _dynaCreater = childContainer.Get<IDynaCreator>();

                        var inputCreatorContainer = childContainer.CreateChildContainer(x => x.Set(columnProviderModel));
                        _inputCreators = inputCreatorContainer.GetAll<IDynaInputCreator>();
                }

                /// <summary>
                /// The "BindingRow.{0}" format matches the paths that GetInputStyle and
                /// GetBorderTemplate build by hand, so labels and editors read the same row object.
                /// </summary>
                private static BaseBindingPrefix GetBaseBindingPrefix()
                {
                        return new BaseBindingPrefix("BindingRow.{0}", DynaInputTokens.RelativeSource);
                }

                /// <summary>
                /// Returns one input per required property, in order. Duplicate keys give duplicate
                /// inputs. ToArray runs every Create right away, so a column with no matching
                /// creator throws here rather than during later enumeration.
                /// </summary>
                public IEnumerable<DynaInput> GetMissingRequiredFields(
                        MetaPropertyKey[] requiredProperties,
                        MetaPropertyKey[] readOnlyProperties = null)
                {
                        return requiredProperties.Select(x => CreateEnabledOrDisabled(x, readOnlyProperties)).ToArray();
                }

                /// <summary>
                /// Marks the input read-only only when the column appears in readOnlyProperties. A
                /// null list makes every input editable.
                /// </summary>
                private DynaInput CreateEnabledOrDisabled(
                        MetaPropertyKey column,
                        MetaPropertyKey[] readOnlyProperties)
                {
                        if (readOnlyProperties == null)
                        {
                                return Create(column);
                        }
                        if (!readOnlyProperties.Contains(column))
                        {
                                return Create(column);
                        }
                        return Create(column, true);
                }

                /// <summary>
                /// Builds a default specification: 120 wide, tab order 0, no wrapping, 22 high,
                /// Required mode and horizontal orientation.
                /// </summary>
                public DynaInput Create(MetaPropertyKey column, bool isreadonly = false)
                {
                        FontFamily fontFamily;
                        // Uses the main window's font when one exists and falls back to the system
                        // caption font otherwise, for example before any window is shown.
                        var fontSize = Application.Current?.MainWindow == null ? SystemFonts.CaptionFontSize : Application.Current.MainWindow.FontSize;
                        fontFamily = Application.Current?.MainWindow == null ? SystemFonts.CaptionFontFamily : Application.Current.MainWindow.FontFamily;

                        var specification = new DynaInputBuilderSpecification
                        {
                                WidthOfEditor = 120,
                                TabOrder = 0,
                                Wrapping = TextWrapping.NoWrap,
                                ItemHeight = DefaultHeightOfEditor,
                                FontFamily = fontFamily.Source,
                                FontSize = fontSize,
                                Mode = DynaFormMode.Required,
                                Orientation = DynaFormItemOrientation.Horizontal
                        };

                        return Create(column, specification, isreadonly);
                }

                /// <summary>
                /// Looks up the column's descriptor, picks an editor creator, applies the read-only
                /// override and sizes the editor. It then wraps the editor and label into a
                /// DynaInput.
                /// </summary>
                private DynaInput Create(MetaPropertyKey column, DynaInputBuilderSpecification specification, bool isreadonly)
                {
                        var parentKey = string.Empty;
                        // The same parentKey is passed to the descriptor lookup and to the label
                        // template, so both resolve the column the same way.
                        var propertyInfo = column.GetColumnDescriptorLookupKey(parentKey);
                        var columnDescriptorModel = _columnProviderModel.GetColumnDescriptor(propertyInfo);

                        var type = columnDescriptorModel.DotNetType();
                        var isNullableType = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>);
                        // Value types are widened to Nullable<T> so creators always see a type
                        // that can hold no value. For example, int becomes int?, while int? and
                        // string pass through unchanged.
                        var nullableType = isNullableType || !type.IsValueType ? type : typeof(Nullable<>).MakeGenericType(type);

                        // OrderByDescending is a stable sort, so creators with equal Priority keep
                        // their enumeration order and the earlier one wins.
                        var orderedByDescendingPriority = _inputCreators.OrderByDescending(x => x.Priority);
                        var creatorToUse = orderedByDescendingPriority.ToArray().FirstOrDefault(dynaColumnCreator => dynaColumnCreator.CanHandle(column, nullableType));
                        if (creatorToUse == null)
                        {
                                // Fails loudly when no creator accepts the column. The message
                                // names the descriptor's type, not the widened nullable type.
                                throw new ArgumentException("No input creator available for {0}".FormatWith(type.ToString()));
                        }

                        // The override can only add read-only; a caller's true is never cleared.
                        isreadonly |= GetPropertyIsReadonlyOverride(columnDescriptorModel);
                        var control = creatorToUse.Create(column, specification.Mode, isreadonly);

                        // Binds the editor's ContextMenu to the ContextMenu of its nearest
                        // InputControl ancestor, so every input shares the host control's menu.
                        control.SetValue(FrameworkElement.ContextMenuProperty, new Binding("ContextMenu")
                        {
                                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor) { AncestorType = typeof(InputControl) }
                        });

                        // Creators that use the item height get ItemHeight, minus a font-based
                        // height in vertical orientation. The public Create always passes
                        // horizontal, so it yields 22 here.
                        if (creatorToUse.UseItemHeight(column))
                        {
                                var itemHeight = specification.Orientation == DynaFormItemOrientation.Vertical
                                        ? (specification.ItemHeight - GetItemHeight(specification.FontFamily, specification.FontSize, 9.0D))
                                        : specification.ItemHeight;
                                control.SetValue(FrameworkElement.HeightProperty, itemHeight);
                        }
                        else control.SetValue(FrameworkElement.HeightProperty, GetItemHeight(specification.FontFamily, specification.FontSize, DefaultHeightOfEditor));

                        // The input template is built after the height is set, because
                        // GetInputTemplate adds its setters to the same element factory.
                        var dynaInput = new DynaInput
                        {
                                LabelTemplate = _dynaCreater.GetLabelTemplate(column, specification, parentKey),
                                InputTemplate = GetInputTemplate(
                                                                control,
                                                                column,
                                                                specification,
                                                                nullableType,
                                                                isreadonly,
                                                                creatorToUse.CanHandleEnableState(column)),
                                PropertyKey = column
                        };
                        return dynaInput;
                }

                /// <summary>
                /// Returns false for a missing descriptor. A null DataType is treated as empty and
                /// so matches none of the override codes.
                /// </summary>
                private bool GetPropertyIsReadonlyOverride(IColumnDescriptorModel columnDescriptorModel)
                {
                        if (columnDescriptorModel == null) return false;
                        return _isReadonlyPropertyDataTypeOverrides.Contains((columnDescriptorModel.DataType ?? string.Empty).ToUpper());
                }

                /// <summary>
                /// Height is the font size times the family's line spacing, rounded up, plus 3,
                /// clamped to at least minSize. For example, size 12 with spacing 1.2 gives
                /// ceil(14.4)+3 = 18, raised to 22. Size 20 gives 24+3 = 27.
                /// </summary>
                private static double GetItemHeight(string fontName, double fontSize, double minSize)
                {
                        var fontFamily = new FontFamily(fontName);
                        double height = (Math.Ceiling(fontSize * fontFamily.LineSpacing) + 3.0);
                        return height < minSize ? minSize : height;
                }

                /// <summary>
                /// Changes the element factory in place, then wraps it as the visual tree of a new
                /// DataTemplate.
                /// </summary>
                private DataTemplate GetInputTemplate(
                        FrameworkElementFactory control,
                        MetaPropertyKey column,
                        DynaInputBuilderSpecification dynaInputBuilderSpecification,
                        Type nullableType,
                        bool isreadonly,
                        bool canHandleEnableState)
                {
                        control.SetValue(FrameworkElement.StyleProperty, GetInputStyle(column, nullableType, canHandleEnableState));
                        control.SetValue(Control.TabIndexProperty, dynaInputBuilderSpecification.TabOrder);
                        // The width is fixed only in Horizontal mode; in other modes the editor
                        // keeps its own width.
                        if (dynaInputBuilderSpecification.Mode == DynaFormMode.Horizontal)
                                control.SetValue(FrameworkElement.WidthProperty, dynaInputBuilderSpecification.WidthOfEditor);

                        // Only BaseEdit-derived editors get the generated border template and the
                        // IsReadOnly flag here. Other editors rely on the read-only value already
                        // passed to their creator.
                        if (control.Type.IsAssignableTo(typeof(BaseEdit)))
                        {
                                control.SetValue(BaseEdit.BorderTemplateProperty, GetBorderTemplate(column, nullableType, canHandleEnableState));
                                control.SetValue(BaseEdit.IsReadOnlyProperty, isreadonly);
                        }

                        return new DataTemplate { VisualTree = control };
                }

                /// <summary>
                /// Builds a Control style from the row's trait bindings and adds state triggers.
                /// Style triggers take precedence over style setters, so a skip or lock trigger
                /// disables the editor even when the enabled binding says otherwise.
                /// </summary>
                private Style GetInputStyle(MetaPropertyKey column, Type nullableType, bool canHandleEnableState)
                {
                        var style = new Style(typeof(Control));

                        var matrixProperty = column.ToMatrixProperty();
                        var enabledMatrixProperty = matrixProperty.ToTraitType<MatrixTraitType.MatrixDisabled>();

                        // Binds to the column's disabled trait and inverts it: null counts as
                        // enabled and true becomes false. The back conversion passes the value
                        // through unchanged.
                        var enabledBinding = new Binding("BindingRow.{0}".FormatWith(enabledMatrixProperty.ToBindingPath()))
                        {
                                Converter = new GenericConverter((val, type, par, cul) => val == null ? true : !(bool)val,
                                                                                                                                (val, type, par, cul) => val),
                                RelativeSource = DynaInputTokens.RelativeSource
                        };

                        // Creators that manage their own enabled state are left alone, so this
                        // setter would not fight them.
                        if (!canHandleEnableState)
                        {
                                style.Setters.Add(new Setter(UIElement.IsEnabledProperty, enabledBinding));
                        }

                        // Gives each editor a UI Automation id equal to the column key's string
                        // form.
                        style.Setters.Add(new Setter(AutomationProperties.AutomationIdProperty, column.ToString()));

                        var fontWeightTraitType = matrixProperty.ToTraitType<MatrixTraitType.FontWeight>();
                        style.Setters.Add(new Setter(Control.FontWeightProperty, _dynaCreater.MakeOneWayTemplateBindingFor(fontWeightTraitType.ToBindingPath())));

                        var fontStyleTraitType = matrixProperty.ToTraitType<MatrixTraitType.FontStyle>();
                        style.Setters.Add(new Setter(Control.FontStyleProperty, _dynaCreater.MakeOneWayTemplateBindingFor(fontStyleTraitType.ToBindingPath())));

                        var backgroundPropertyTraitType = matrixProperty.ToTraitType<MatrixTraitType.Background>();
                        style.Setters.Add(new Setter(Control.BackgroundProperty, _dynaCreater.MakeOneWayTemplateBindingFor(backgroundPropertyTraitType.ToBindingPath())));

                        // TryFindResource returns null when the resource is missing, and also when
                        // there is no running Application, because of the null-conditional.
                        style.Setters.Add(new Setter(Control.BorderBrushProperty, Application.Current?.TryFindResource("InputControlBrush")));

                        // Disables and dims the editor when the row's skip status for this
                        // column's ParentKey is true.
                        var skipTrigger = new DataTrigger { Binding = _dynaCreater.MakeOneWayTemplateBindingFor("BindingRow.RowState.SkipStatus.{0}".FormatWith(column.ParentKey)), Value = true };
                        skipTrigger.Setters.Add(new Setter(UIElement.IsEnabledProperty, false));
                        skipTrigger.Setters.Add(new Setter(Control.BackgroundProperty, _brushConverter.ConvertFrom("#FFE3EFFF")));
                        skipTrigger.Setters.Add(new Setter(UIElement.OpacityProperty, .6));
                        style.Triggers.Add(skipTrigger);

                        // Disables and dims every editor of a locked row.
                        var lockedTrigger = new DataTrigger { Binding = _dynaCreater.MakeOneWayTemplateBindingFor("BindingRow.RowState.IsLocked"), Value = true };
                        lockedTrigger.Setters.Add(new Setter(UIElement.IsEnabledProperty, false));
                        lockedTrigger.Setters.Add(new Setter(UIElement.OpacityProperty, .6));
                        style.Triggers.Add(lockedTrigger);

                        // Highlights background and border only while the editor is enabled and
                        // focus is inside it.
                        var multiTrigger = new MultiTrigger();
                        multiTrigger.Conditions.Add(new Condition { Property = UIElement.IsEnabledProperty, Value = true });
                        multiTrigger.Conditions.Add(new Condition { Property = UIElement.IsKeyboardFocusWithinProperty, Value = true });
                        multiTrigger.Setters.Add(new Setter(Control.BackgroundProperty, Application.Current?.TryFindResource("EditCellBackgroundBrush")));
                        multiTrigger.Setters.Add(new Setter(Control.BorderBrushProperty, Application.Current?.TryFindResource("DarkOrangeBrush")));
                        style.Triggers.Add(multiTrigger);

                        // When several triggers set the same property, the later one wins. So this
                        // background and the 0.75 opacity below override values from the earlier
                        // triggers when both apply.
                        var disabledTrigger = new Trigger { Property = UIElement.IsEnabledProperty, Value = false };
                        disabledTrigger.Setters.Add(new Setter(Control.BackgroundProperty, _brushConverter.ConvertFrom("#FFE3EFFF")));
                        style.Triggers.Add(disabledTrigger);

                        var hitTestTrigger = new Trigger { Property = UIElement.IsHitTestVisibleProperty, Value = false };
                        hitTestTrigger.Setters.Add(new Setter(UIElement.OpacityProperty, .75));
                        style.Triggers.Add(hitTestTrigger);

                        return style;
                }

                /// <summary>
                /// Builds the border template as a XAML string and parses it. A grid gives column
                /// 0, sized to content, to the icons and the remaining width to the editor. A
                /// border spanning both columns copies the BaseEdit's BorderBrush and Background,
                /// so the style's triggers show through it.
                /// </summary>
                private ControlTemplate GetBorderTemplate(MetaPropertyKey column, Type nullableType, bool canHandleEnableState)
                {
                        var template = @"<ControlTemplate
                            xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" 
                            xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" 
                            xmlns:Micro=""http://www.caliburnproject.org""
                            xmlns:Converters=""http://schemas.xceed.com/wpf/xaml/datagrid""
                            xmlns:Input=""clr-namespace:Ixrorio.DataViewer.Ui.Controls.Input;assembly=SurveyViewer"" 
                            xmlns:strategies=""clr-namespace:Ixrorio.DataViewer.Ui.Controls.Input.Builder.Strategies;assembly=SurveyViewer""
                            xmlns:dxe=""http://schemas.devexpress.com/winfx/2008/xaml/editors""
                            xmlns:dxet=""http://schemas.devexpress.com/winfx/2008/xaml/editors/themekeys""
                            xmlns:MaterialDesign=""clr-namespace:Meldemex.Ui.Core.MaterialDesign;assembly=Ai.Ui.Core""
                            x:Key=""{dxet:TextEditThemeKey ResourceKey=BorderTemplate, ThemeName=Office2016White}"" TargetType=""{x:Type ContentControl}"" >                                       

                 <Grid Width=""Auto"" Height=""Auto"">
                                                    <Grid.ColumnDefinitions>
                                                        <ColumnDefinition Width=""Auto""></ColumnDefinition>
                                                        <ColumnDefinition Width=""*""></ColumnDefinition>
                                                    </Grid.ColumnDefinitions>

                <Border Grid.ColumnSpan=""2"" x:Name=""inputBorder""
                                            BorderBrush=""{Binding BorderBrush, RelativeSource={RelativeSource FindAncestor, AncestorType={x:Type dxe:BaseEdit}}}""
                                            Background=""{Binding Background, RelativeSource={RelativeSource FindAncestor, AncestorType={x:Type dxe:BaseEdit}}}""
                                            BorderThickness=""1"" />";

                // Every binding below uses a trait of this matrix property, looked up on the
                // nearest IHaveBindingRow ancestor.
                var propertyBinding = column.ToMatrixProperty();
                // Adds warning and error icons, collapsed by default. The template triggers below
                // make them visible, and their tooltips show the warning and error message traits.
                template += @"
                    <MaterialDesign:PackIcon x:Name=""warningControl""  Visibility=""Collapsed"" Grid.Column=""0"" ToolTip=""{Binding Path=" + "BindingRow.{0}".FormatWith(propertyBinding.ToTraitType<MatrixTraitType.WarningMessage>().ToBindingPath()) + @", RelativeSource={RelativeSource Mode=FindAncestor, AncestorType={x:Type Input:IHaveBindingRow}}}"" Kind=""Information"" Width=""14"" Height=""14"" Foreground=""{DynamicResource GradientRed}"" />
                            <MaterialDesign:PackIcon x:Name=""errorControl"" Visibility=""Collapsed"" Grid.Column=""0"" ToolTip=""{Binding Path=" + "BindingRow.{0}".FormatWith(propertyBinding.ToTraitType<MatrixTraitType.MatrixErrorMessage>().ToBindingPath()) + @", RelativeSource={RelativeSource Mode=FindAncestor, AncestorType={x:Type Input:IHaveBindingRow}}}"" Kind=""CloseCircle"" Width=""14"" Height=""14"" Foreground=""{DynamicResource GradientRed}"" />

               <ContentPresenter   " + 
                        GetTooltipBinding(column) +
                        @" x:Name=""PART_InputEditor"" 
                        Micro:Message.Attach=""[Event KeyDown] = [Action InputControlKeyDown($eventArgs)]; [Event PreviewKeyDown] = [Action InputControlPreviewKeyDown($eventArgs)]"" 
                        Micro:Action.TargetWithoutContext=""{Binding RelativeSource={RelativeSource FindAncestor, AncestorType={x:Type strategies:InputControl}}}""
                        Grid.Column=""1"" ContentTemplate=""{TemplateBinding ContentTemplate}"" Margin=""1"" >";

                // For bool? editors the disabled trait turns off hit testing instead of IsEnabled,
                // so the checkbox stops taking clicks without the disabled look. Otherwise
                // IsEnabled is bound only when the creator does not handle enable state itself.
                var matrixDisabled = propertyBinding.ToTraitType<MatrixTraitType.MatrixDisabled>();
                if (nullableType == typeof(Nullable<bool>))
                {
                        template += @" <ContentPresenter.IsHitTestVisible>
                                            <Binding Path=""" + "BindingRow.{0}".FormatWith(matrixDisabled.ToBindingPath()) + @""" Converter=""{Converters:InverseBooleanConverter}"" RelativeSource=""{RelativeSource Mode=FindAncestor, AncestorType={x:Type Input:IHaveBindingRow}}"" />
                                        </ContentPresenter.IsHitTestVisible>";
                }
                else if (!canHandleEnableState)
                {
                        template += @" <ContentPresenter.IsEnabled>
                                            <Binding Path=""" + "BindingRow.{0}".FormatWith(matrixDisabled.ToBindingPath()) + @""" Converter=""{Converters:InverseBooleanConverter}"" RelativeSource=""{RelativeSource Mode=FindAncestor, AncestorType={x:Type Input:IHaveBindingRow}}"" />
                                        </ContentPresenter.IsEnabled>";
                }

                // Closes the presenter and grid and adds triggers. A true error trait shows the
                // error icon. A true warning trait, or RelinkingRequired for the column's
                // ParentKey, shows the warning icon. A not-applicable value replaces the editor
                // content with the naTemplate resource.
                template += @"
                            </ContentPresenter>

            </Grid>
                  <ControlTemplate.Triggers>
                       <DataTrigger Binding=""{Binding Path=" + "BindingRow.{0}".FormatWith(propertyBinding.ToTraitType<MatrixTraitType.MatrixHasError>().ToBindingPath()) + @", RelativeSource={RelativeSource Mode=FindAncestor, AncestorType={x:Type Input:IHaveBindingRow}}}""  Value=""True"">
                            <Setter TargetName=""errorControl"" Property=""Visibility"" Value=""Visible""></Setter>
                        </DataTrigger>
                        <DataTrigger Binding=""{Binding Path=" + "BindingRow.{0}".FormatWith(propertyBinding.ToTraitType<MatrixTraitType.HasWarning>().ToBindingPath()) + @", RelativeSource={RelativeSource Mode=FindAncestor, AncestorType={x:Type Input:IHaveBindingRow}}}""  Value=""True"">
                            <Setter TargetName=""warningControl"" Property=""Visibility"" Value=""Visible""></Setter>
                        </DataTrigger>
                        <DataTrigger Binding=""{Binding Path=" + "BindingRow.RowState.RelinkingRequired.{0}".FormatWith(column.ParentKey) + @", RelativeSource={RelativeSource Mode=FindAncestor, AncestorType={x:Type Input:IHaveBindingRow}}}"" Value=""True"">
                            <Setter TargetName=""warningControl"" Property=""Visibility"" Value=""Visible""></Setter>
                        </DataTrigger>
                        <DataTrigger Binding=""{Binding Path = " + "BindingRow.{0}".FormatWith(propertyBinding.ToTraitType<MatrixTraitType.ValueNotApplicable>().ToBindingPath()) + @", RelativeSource={RelativeSource Mode=FindAncestor, AncestorType={x:Type Input:IHaveBindingRow}}}""  Value=""True"">
                            <Setter Property=""ContentTemplate"" Value=""{DynamicResource naTemplate}"" TargetName=""PART_InputEditor""/>
                        </DataTrigger>  
                    </ControlTemplate.Triggers>
                </ControlTemplate>";
                // XAML is parsed again for every input created. Malformed generated text, such as
                // a binding path that breaks the attribute quoting, makes XamlReader.Parse throw.
                return (ControlTemplate)XamlReader.Parse(template).As<ControlTemplate>();
        }

        /// <summary>
        /// Returns a complete ToolTip attribute bound to the inherited-value tooltip trait, or an
        /// empty string when the provider turns tooltips off.
        /// </summary>
        private string GetTooltipBinding(MetaPropertyKey column)
        {
            if (!_toolTipProvider.ShowTooltips())
            {
                return string.Empty;
            }

            return @"ToolTip=""{Binding Path=" + "BindingRow.{0}".FormatWith(column.ToMatrixPropertyTraitType<MatrixTraitType.InheritedValueToolTip>().ToBindingPath()) + @", RelativeSource={RelativeSource Mode=FindAncestor, AncestorType={x:Type Input:IHaveBindingRow}}}""";
        }
    }
}
