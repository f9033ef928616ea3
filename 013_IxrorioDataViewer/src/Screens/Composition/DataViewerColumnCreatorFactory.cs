/*
 * Builds one grid column per matrix property. It picks the highest-priority column creator that
 * accepts the property's nullable type, then attaches a cell style whose font weight, font style
 * and template bind to per-cell trait values on the row. The creators come from a child container
 * seeded with the column descriptor model and a dyna creator whose binding prefix is
 * "RowData.Row.BindingRow.{0}". The cell template is XAML text with trait binding paths spliced
 * in, parsed at run time. Its triggers react to the warning, multiple-value, read-only and
 * not-applicable traits that the matrix hydrator writes on each row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Ui.Controls.Grid.Dyna;
using Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common;
using Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using DevExpress.Xpf.Grid;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Screens.Composition {

    /// <summary>
    /// The creators are resolved once, in the constructor. Each Create call reuses them and looks
    /// up the column's declared type in PropertyDefinitions.
    /// </summary>
    public class DataViewerColumnCreatorFactory : IDataViewerColumnCreatorFactory {
        private readonly IEnumerable<IDynaColumnCreator> _columnCreators;
        private readonly DataFileContext _dataFileContext;

        public DataViewerColumnCreatorFactory(IContainer container,
            IColumnDescriptorProviderModel cdpm,
            IFactory<IDynaCreator> dynaCreatorFactory,
            IEnumerable<MatrixPropertyDefinition> propertyDefinitions,
            IEnumerable<MatrixProperty> fixedColumns,
            DataFileContext dataFileContext
        ) {
            // Creators resolved from this child container receive this cdpm and a dyna creator
            // built with the same cdpm and binding prefix. GetAll returns every registered
            // creator, and they are ordered by priority later, on each Create call.
            _columnCreators =
                container.CreateChildContainer(x => x
                        .Set(cdpm)
                        .Set(dynaCreatorFactory.Create(d => d
                            .Set(cdpm)
                            .Set(new BaseBindingPrefix("RowData.Row.BindingRow.{0}", null)))))
                    .GetAll<IDynaColumnCreator>();

            _dataFileContext = dataFileContext;
            PropertyDefinitions = propertyDefinitions;
            FixedColumns = fixedColumns;
        }

        public IEnumerable<MatrixPropertyDefinition> PropertyDefinitions { get; private set; }
        public IEnumerable<MatrixProperty> FixedColumns { get; private set; }

        public GridColumn Create(MatrixProperty matrixColumn, bool disableHeaderWrapping) {
            MetaPropertyKey column = matrixColumn.ToMetaPropertyKey();
            // Definitions are matched with ==. A property that has no definition is treated as
            // string.
            MatrixPropertyDefinition propertyDefinition = PropertyDefinitions.FirstOrDefault(x => x.MatrixProperty == matrixColumn);
            Type propertyType = propertyDefinition != null ? propertyDefinition.PropertyType : typeof(string);

            Type nullableType = propertyType.EnsureTypeIsNullable(); // text editor no longer supports a column of type string. We force all columns to be of some nullable time
            // Creators are sorted by descending Priority, and the first whose CanHandle accepts
            // the key and the nullable type wins. For example, if creators with priority 10 and 5
            // both accept, the 10 one is used. The sort is stable, so among equal priorities the
            // container's order decides.
            var creator = _columnCreators.OrderByDescending(x => x.Priority).ToArray().FirstOrDefault(dynaColumnCreator => dynaColumnCreator.CanHandle(column, nullableType));

            // The message reports the declared type, not the nullable form that was tested.
            if (creator == null)
                throw new ArgumentException("No column creator available for {0}".FormatWith(propertyType));

            GridColumn result = creator.Create(column, disableHeaderWrapping, true, _dataFileContext);
            // This assignment replaces any CellStyle the creator set, so every column gets the
            // trait-bound style below.
            result.CellStyle = DataGridCellStyle(matrixColumn);
            // FixedColumns may be null. A column is pinned left only when the same property,
            // compared with ==, appears in it. Otherwise it scrolls normally.
            result.Fixed = FixedColumns.IsNotNull() && FixedColumns.Any(x => x == matrixColumn) ? FixedStyle.Left : FixedStyle.None;
            return result;
        }

        public bool OverrideBackground {
            get;
            set;
        }

        /// <summary>
        /// A new Style is built for each column. Its bindings resolve against the cell presenter's
        /// data context with the path "RowData.Row." plus the string form of this column's trait
        /// property, so each column reads its own font weight and font style from the row.
        /// </summary>
        private static Style DataGridCellStyle(MatrixProperty column) {
            var style = new Style(typeof(CellContentPresenter));
            var fontWeight = column.ToTraitType<MatrixTraitType.FontWeight>();
            style.Setters.Add(new Setter {
                Property = Control.FontWeightProperty,
                Value = new Binding("RowData.Row.{0}".FormatWith(fontWeight.ToString()))
            });

            var fontStyle = column.ToTraitType<MatrixTraitType.FontStyle>();
            style.Setters.Add(new Setter {
                Property = Control.FontStyleProperty,
                Value = new Binding("RowData.Row.{0}".FormatWith(fontStyle.ToString()))
            });


            // The template setter swaps the default cell presenter template for the parsed one, so
            // the warning icon, MULTI marker and trait triggers appear in every cell of this
            // column.
            style.Setters.Add(new Setter { Property = Control.TemplateProperty, Value = LoadCellContentPresentTemplate(column) });
            return style;
        }


        /// <summary>
        /// Six trait paths for this column are spliced into the markup: warning message, read-only
        /// twice, has-warning, multiple-value and not-applicable. Later triggers in the collection
        /// take precedence over earlier ones. So when a multiple-value cell is also the focused
        /// cell, the focus trigger shows the editor again and hides the MULTI marker. A
        /// not-applicable cell gets a dark grey background, and its content grid is hidden and
        /// ignores hit testing.
        /// </summary>
        private static System.Windows.Controls.ControlTemplate LoadCellContentPresentTemplate(MatrixProperty column) {
            var xaml = @"<ControlTemplate x:Key=""{dxgt:GridRowThemeKey ThemeName=Office2016White,ResourceKey=CellContentPresenterTemplate}""
                            xmlns:dxgt=""http://schemas.devexpress.com/winfx/2008/xaml/grid/themekeys""
                            xmlns=""http://schemas.microsoft.com/winfx/2006/xaml/presentation"" 
                            xmlns:x=""http://schemas.microsoft.com/winfx/2006/xaml"" 
                            xmlns:Dyna=""clr-namespace:Ixrorio.DataViewer.Screens.Controls.Grid;assembly=SurveyViewer""
                            xmlns:Micro=""http://www.caliburnproject.org""
                            xmlns:Converters=""http://schemas.xceed.com/wpf/xaml/datagrid""
                            xmlns:MaterialDesign=""clr-namespace:Meldemex.Ui.Core.MaterialDesign;assembly=Ai.Ui.Core""
                    xmlns:dxg=""http://schemas.devexpress.com/winfx/2008/xaml/grid"" TargetType=""{x:Type dxg:CellContentPresenter}"">
                    <Border x:Name=""ContentBorder"" 
                                Padding=""{TemplateBinding Padding}"" BorderThickness=""0,0,1,0"">
                        <Border.BorderBrush>
                            <Binding Path=""BorderBrush"" RelativeSource=""{RelativeSource TemplatedParent}""/>
                        </Border.BorderBrush>
                        <Border.Background>
                            <Binding Path=""Background"" RelativeSource=""{RelativeSource TemplatedParent}""/>
                        </Border.Background>
                        <Border x:Name=""cellBorder"" >
                        <Grid Name=""CustomCellContentHolder"" >
                            <Grid.ColumnDefinitions>
                                <ColumnDefinition Width=""Auto""/>
                                <ColumnDefinition Width=""*""/>
                            </Grid.ColumnDefinitions>
                        <Border x:Name=""multiTemplateControl"" Grid.ColumnSpan=""2"" Visibility=""Collapsed"" Background=""{DynamicResource MenuBackgroundBrush}""  BorderThickness=""1"" BorderBrush=""{DynamicResource NormalBorderBrush}"" HorizontalAlignment=""Stretch"" VerticalAlignment=""Stretch"">
                            <TextBlock HorizontalAlignment=""Left"" FontWeight=""DemiBold"" Text=""MULTI"" Padding=""2""></TextBlock>
                         </Border>
                            <MaterialDesign:PackIcon x:Name=""warningControl"" Visibility=""Collapsed"" Grid.Column=""0"" ToolTip=""{Binding Path=" + "RowData.Row.{0}".FormatWith(column.ToTraitType<MatrixTraitType.WarningMessage>()) + @" }"" Kind=""Alert"" Width=""18"" Height=""18"" FontSize=""18"" VerticalAlignment=""Center"" Foreground=""OrangeRed"" />
                            <dxg:CellEditor  Grid.Column=""1""
                                Micro:Message.Attach=""[Event KeyDown] = [Action DataGridKeyDown($eventArgs)]; [Event PreviewKeyDown] = [Action DataGridPreviewKeyDown($eventArgs)]"" 
                                Micro:Action.TargetWithoutContext=""{Binding RelativeSource={RelativeSource FindAncestor, AncestorType={x:Type Dyna:DataViewerDynaGridBase}}}""
                                x:Name=""PART_CellEditor"">
                                <dxg:CellEditor.IsEnabled>
                                            <Binding Path=""" + "RowData.Row.{0}".FormatWith(column.ToTraitType<MatrixTraitType.IsReadOnly>());
            // The string is split at the IsEnabled binding path so that the spliced path is
            // followed by its closing quote here, before the RelativeSource attribute.
            xaml = xaml + "\"" +
                   @" RelativeSource=""{RelativeSource TemplatedParent}"" />
                                        </dxg:CellEditor.IsEnabled>
                                    </dxg:CellEditor>
                          
                        </Grid>
                      </Border>
                    </Border>
                    <ControlTemplate.Triggers>
                        <DataTrigger Binding=""{Binding Path=" + "RowData.Row.{0}".FormatWith(column.ToTraitType<MatrixTraitType.HasWarning>()) + @" }"" Value=""True"">
                            <Setter TargetName=""warningControl"" Property=""Visibility"" Value=""Visible""></Setter>
                        </DataTrigger>
                        <Trigger Property=""ShowVerticalLines"" Value=""False"">
                            <Setter Property=""BorderBrush"" Value=""Transparent"" TargetName=""ContentBorder""/>
                        </Trigger>
                        <DataTrigger Binding=""{Binding Path=SelectionState}"" Value=""Focused"">
                            <Setter Property=""BorderBrush"" Value=""Transparent"" TargetName=""ContentBorder""/>
                        </DataTrigger>
                        <Trigger Property=""HasRightSibling"" Value=""False"">
                            <Setter Property=""BorderThickness"" Value=""0"" TargetName=""ContentBorder"" />
                        </Trigger>
                        <DataTrigger Binding=""{Binding Path = " + "RowData.Row.{0}".FormatWith(column.ToTraitType<MatrixTraitType.IsMultipleValue>()) + @" }"" Value=""True"">
                            <Setter Property=""Visibility"" Value=""Collapsed"" TargetName=""PART_CellEditor""/>
                            <Setter Property=""Visibility"" Value=""Visible"" TargetName=""multiTemplateControl""/>
                        </DataTrigger>
                        <DataTrigger Binding=""{Binding Path=(dxg:GridViewBase.IsFocusedCell), RelativeSource={RelativeSource Self}}"" Value=""True"">
                            <Setter Property=""Visibility"" Value=""Visible"" TargetName=""PART_CellEditor""/>
                            <Setter Property=""Visibility"" Value=""Collapsed"" TargetName=""multiTemplateControl""/>
                        </DataTrigger>
                        <DataTrigger Binding=""{Binding Path = " + "RowData.Row.{0}".FormatWith(column.ToTraitType<MatrixTraitType.IsReadOnly>()) + @", Converter={StaticResource inverseBooleanConverter}}"" Value=""True"">
                            <Setter TargetName=""PART_CellEditor"" Property=""IsEnabled"" Value=""False"" />
                        </DataTrigger>
                        <DataTrigger Binding=""{Binding Path = " + "RowData.Row.{0}".FormatWith(column.ToTraitType<MatrixTraitType.ValueNotApplicable>()) + @" }"" Value=""True"">
                             <Setter Property=""Background"" Value=""DarkGray"" TargetName=""ContentBorder""/>
                            <Setter Property=""Visibility"" Value=""Collapsed"" TargetName=""CustomCellContentHolder""/>
                            <Setter Property=""IsHitTestVisible"" Value=""False"" TargetName=""CustomCellContentHolder""/>
                        </DataTrigger>
                    </ControlTemplate.Triggers>
                </ControlTemplate>";
            // The template is parsed on every call, so each column gets its own instance.
            // XamlReader.Parse throws if a spliced path yields invalid markup.
            return XamlReader.Parse(xaml).As<ControlTemplate>();
        }   
    }


}
