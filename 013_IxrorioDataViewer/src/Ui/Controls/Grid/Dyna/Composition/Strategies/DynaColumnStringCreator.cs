/*
 * Grid column strategy for string-typed properties: it accepts the columns the string creator
 * accepts and builds a DevExpress GridColumn in one of three shapes. Pick-list columns get a
 * converter-backed binding and pick-list templates. Columns with a display value get read-only
 * templates that show the DisplayValue list. All other columns get a direct binding with string
 * edit settings. All three shapes share the header parts, widths and display-text filtering and
 * sorting, and an optional data file context supplies the facility code used for headers and
 * descriptor lookup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Meldemex.Core.Container;
using Meldemex.Core.Extensions;
using DevExpress.Xpf.Editors.Settings;
using DevExpress.Xpf.Grid;
using Ixrorio.Core.Dsl;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Metadata;
using Ixrorio.DataViewer.Screens.Composition.Converters;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common;
using Ixrorio.DataViewer.Ui.Controls.Input.Builder;
using Ixrorio.DataViewer.Ui.Core.Bindings;
using Ixrorio.DataViewer.Ui.Core.Matrix;

namespace Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Composition.Strategies
{
    public class DynaColumnStringCreator : IDynaColumnCreator
    {
        /// <summary>
        /// Column descriptor source, shared with the pick-list creator and used here to find
        /// pick-list definitions.
        /// </summary>
        private readonly IColumnDescriptorProviderModel _cdpm;
        private readonly IDynaStringCreator _dynaStringCreator;
        private readonly IDynaPickListCreator _dynaPickListCreator;
        private readonly IDynaCreator _dynaCreator;
        public DynaColumnStringCreator(
            IColumnDescriptorProviderModel cdpm,
            IDynaStringCreator dynaStringCreator,
            IFactory<IDynaPickListCreator> dynaPickListCreatorFactory,
            IDynaCreator dynaCreator)
        {
            _cdpm = cdpm;
            _dynaStringCreator = dynaStringCreator;
            // The pick-list creator is made through the factory and given the same descriptor
            // model. _cdpm must already be assigned at this point, because the configuring lambda
            // reads the field.
            _dynaPickListCreator = dynaPickListCreatorFactory.Create(x => x.Set(_cdpm));
            _dynaCreator = dynaCreator;
        }
        public bool CanHandle(MetaPropertyKey column, Type type)
        {
            return _dynaStringCreator.CanHandle(column, type);
        }
        public int Priority { get { return 1; } }
        public GridColumn Create(MetaPropertyKey column, bool disableHeaderWrapping, bool isReadOnly = false, DataFileContext dataFileContext = null)
        {
            // Without a data file context the facility code is null, and headers and descriptor
            // lookup receive null.
            var facilityCode = dataFileContext?.FacilityCode.Token;
            // The pick-list test runs first, so a pick-list column that also has a display value
            // still takes the pick-list path.
            if (_dynaPickListCreator.IsPickList(column))
            {
                return CreatePicklistColumn(column, disableHeaderWrapping, isReadOnly, facilityCode);
            }
            // Display-value columns are read-only whatever isReadOnly says. Their display and edit
            // templates both show the DisplayValue list, and no Binding is set, so the unbound
            // type is String.
            if (_dynaCreator.HasDisplayValue(column))
            {
                var gridColumn = new GridColumn()
                {
                    Header = _dynaCreator.GetHeaderCaption(column, facilityCode),
                    HeaderTemplate = disableHeaderWrapping ? null : _dynaCreator.GetHeaderTemplate(column, facilityCode),
                    HeaderToolTip = _dynaCreator.GetHeaderToolTip(column),
                    ColumnHeaderContentStyle = _dynaCreator.GetHeaderStyle(column),
                    DisplayTemplate = new ControlTemplate() { VisualTree = _dynaStringCreator.MakeDisplayValueFor(column) },
                    EditTemplate = new ControlTemplate() { VisualTree = _dynaStringCreator.MakeDisplayValueFor(column) },
                    PrintCellStyle = _dynaCreator.MakeListDisplayValuePrintCellStyle(column),
                    UnboundType = DevExpress.Data.UnboundColumnType.String,
                    ReadOnly = true,
                    Width = 150,
                    MinWidth = 50,
                    AllowColumnFiltering = DevExpress.Utils.DefaultBoolean.True,
                    ColumnFilterMode = ColumnFilterMode.DisplayText,
                    SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText,
                    AllowSorting = DevExpress.Utils.DefaultBoolean.True
                };
                return gridColumn;
            }
            else
            {
                // GPS fields get a GpsFieldValueConverter in both the binding and the print style,
                // with a separate converter instance for each. Other fields bind directly on the
                // column path.
                var gridColumn = new GridColumn()
                {
                    Header = _dynaCreator.GetHeaderCaption(column, facilityCode),
                    HeaderTemplate = disableHeaderWrapping ? null : _dynaCreator.GetHeaderTemplate(column, facilityCode),
                    HeaderToolTip = _dynaCreator.GetHeaderToolTip(column),
                    ColumnHeaderContentStyle = _dynaCreator.GetHeaderStyle(column),
                    Binding = _dynaCreator.MakeBindingFor(column.ToBindingPath(), _dynaCreator.IsGpsField(column) ? new GpsFieldValueConverter() : null),
                    UnboundType = DevExpress.Data.UnboundColumnType.Object,
                    PrintCellStyle = _dynaCreator.MakePrintCellStyle(column, _dynaCreator.IsGpsField(column) ? new GpsFieldValueConverter() : null),
                    EditSettings = _dynaStringCreator.GetEditSettings(column, null),
                    Width = 150,
                    MinWidth = 50,
                    AllowColumnFiltering = DevExpress.Utils.DefaultBoolean.True,
                    ColumnFilterMode = ColumnFilterMode.DisplayText,
                    SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText,
                    AllowSorting = DevExpress.Utils.DefaultBoolean.True
                };

                // ReadOnly is only ever switched on here; when isReadOnly is false the column
                // keeps its default.
                if (isReadOnly)
                {
                    gridColumn.ReadOnly = true;
                }
                return gridColumn;
            }
        }
        /// <summary>
        /// Builds one PickListValueConverter from the column descriptor's pick-list definition and
        /// shares it between the cell binding and the print style, so the grid and the printout
        /// show the same converted text.
        /// </summary>
        private GridColumn CreatePicklistColumn(MetaPropertyKey column, bool disableHeaderWrapping, bool isreadonly, string facilityCode)
        {
            // The descriptor, and with it the pick list, is looked up by a key derived from both
            // the column and the facility code.
            var colDescLookupKey = column.GetColumnDescriptorLookupKey(facilityCode);
            var converter = new PickListValueConverter(_cdpm.GetColumnDescriptor(colDescLookupKey).PickListDefinition);

            // Filtering and sorting both use display text, so pick-list rows order by the
            // converted label rather than by the stored value.
            var gridColumn = new GridColumn()
            {
                Width = 150,
                MinWidth = 50,
                Header = _dynaCreator.GetHeaderCaption(column, facilityCode),
                HeaderTemplate = disableHeaderWrapping ? null : _dynaCreator.GetHeaderTemplate(column, facilityCode),
                HeaderToolTip = _dynaCreator.GetHeaderToolTip(column),
                ColumnHeaderContentStyle = _dynaCreator.GetHeaderStyle(column),
                PrintCellStyle = _dynaCreator.MakePrintCellStyle(column, converter),
                AllowColumnFiltering = DevExpress.Utils.DefaultBoolean.True,
                ColumnFilterMode = ColumnFilterMode.DisplayText,
                Binding = _dynaCreator.MakeBindingFor(column.ToBindingPath(), converter),
                DisplayTemplate = new ControlTemplate() { VisualTree = _dynaPickListCreator.MakeDisplayForPickList(column) },
                AllowSorting = DevExpress.Utils.DefaultBoolean.True,
                SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText
            };
            // Read-only pick-list columns return with only the display template and a converter
            // binding on the column path; no edit template is attached.
            if (isreadonly)
            {
                gridColumn.Binding = _dynaCreator.MakeBindingFor(column.ToMatrixPropertyTraitType<MatrixTraitType.DisplayValue>().ToBindingPath(), converter);
                gridColumn.Binding = _dynaCreator.MakeBindingFor(column.ToBindingPath(), converter);
                return gridColumn;
            }
            // The editor is built in Required form mode with isForm false.
            gridColumn.EditTemplate = new ControlTemplate() { VisualTree = _dynaPickListCreator.MakeEditForPickList(column, DynaFormMode.Required, isForm: false) };
            return gridColumn;
        }
    }
}
