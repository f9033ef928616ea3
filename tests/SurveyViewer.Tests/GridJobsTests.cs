using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Helpers;
using Meldemex.Ui.Core.Commands;
using Meldemex.Ui.Core.Controls.Buttons;
using System.Xml.Linq;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.StringTemplate;
using Ixrorio.Core.Primitives;
using Ixrorio.DataViewer.Metadata.MatrixProperties.Expressions.Strategies.PickList;
using Ixrorio.DataViewer.Metadata.MatrixProperties;
using Ixrorio.DataViewer.Screens.Composition;
using Ixrorio.DataViewer.Screens.Controls.Grid;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Screens.Viewer.Controllers;
using Ixrorio.DataViewer.Screens.Viewer.Validation;
using Ixrorio.DataViewer.Ui.Controls.Grid.Dyna.Common;
using Ixrorio.DataViewer.Ui.Core.Matrix;
using Xunit;
using static SurveyViewer.Tests.DataViewerChain;

namespace SurveyViewer.Tests
{
    /// <summary>
    /// The grid's data for a loaded file, through the facade and the coordinators as
    /// GridCollaborator and the history screen make them (their column creators are DevExpress
    /// controls, so the screens are not made here, and GridCollaborator is made without them).
    /// </summary>
    public class GridJobsTests : IDisposable
    {
        private readonly Survey _survey = new Survey();
        private readonly IFieldDataFacade _facade;

        public GridJobsTests()
        {
            _survey.WriteAll();
            FileJobsTests.WriteHist(_survey);
            _facade = Facade(OpenDat(_survey.At("site.dat")));
        }

        public void Dispose() => _survey.Dispose();

        private DataFileContext Context(ViewRecordType type = ViewRecordType.Readings, int page = 1, int sortIndex = 1) =>
            new DataFileContext { FacilityCode = new FacilityCode("TP"), Page = page, ViewRecordType = type, SortIndex = sortIndex };

        private IDataViewerMatrixCoordinator Grid(DataFileContext context) =>
            Get<IFactory<IDataViewerMatrixCoordinator>>().Create(x => x.Set(context).Set(_facade));

        private static MatrixProperty Column(string table, string field) => new MetaPropertyKey(new MetaParentKey(table), field).ToMatrixProperty();

        private static readonly MatrixProperty StructurePs = Column("TestPointInspection", "StructurePS");

        private static string[] Values(IEnumerable<MatrixDynamicRow> rows, MatrixProperty column) => rows.Select(r => (string)r.Row[column]).ToArray();

        [Fact]
        public void Readings_and_maintenance_grids_show_the_files_facilities_pages_rows_and_states()
        {
            Assert.Equal(new[] { "TP:Test Point" }, _facade.FacilityTypes.Select(t => t.FacilityCode.Token + ":" + t.FacilityName));
            Assert.True(_facade.HasReadingRecords && _facade.HasMaintenanceRecords && _facade.HasHistoryRecords);

            var readings = Grid(Context());
            var rows = readings.GetRows().ToArray();

            Assert.Equal(new[] { "FacilityInspection.FacilityInspectionDate", "Facility_Pipeline.Facility_PipelineMilepost", "TestPointInspection.StructurePS",
                "TestPointInspection.Condition", "TestPointInformation.Latitude", "Facility.FacilityName" }, readings.GetColumns().Select(c => c.Parent + "." + c.Property));
            Assert.Equal(new[] { "14.0", "12.5" }, Values(rows, Column("Facility_Pipeline", "Facility_PipelineMilepost")));
            Assert.Equal(new[] { "-1.100", "-0.850" }, Values(rows, StructurePs));
            Assert.Equal(new[] { null, "GOOD" }, Values(rows, Column("TestPointInspection", "Condition")));
            Assert.Equal(new[] { null, "05/01/2024 10:15:00" }, Values(rows, Column("FacilityInspection", "FacilityInspectionDate")));
            var surveyed = rows[1].Row.GetRowState<DataViewerMatrixRowState.IsModified>();
            Assert.True(surveyed.Value && surveyed.IsReadingsModified && surveyed.IsMaintenanceModified);
            Assert.False(rows[0].Row.GetRowState<DataViewerMatrixRowState.IsModified>().Value);
            Assert.True((bool)rows[0].Row.GetRowState<MatrixRowState.IsReadOnly>());

            var page = _facade.GetPageViewModelsByFacilityCode("TP").Single();
            var maintenance = Grid(Context(ViewRecordType.Maintenance, page.PageNumber));
            Assert.Equal(new[] { "Milepost", "Repair Found Date", "Repair" }, _facade.GetPageColumnDescriptors(Context(ViewRecordType.Maintenance, page.PageNumber)).Select(c => c.Caption));
            var repairs = maintenance.GetRows().ToArray();
            Assert.Equal(new[] { "A" }, Values(repairs, Column("FacilityMaintenance", "FacilityMaintenanceRepairCode")));
            Assert.Equal(new[] { "05/01/2024" }, Values(repairs, Column("FacilityMaintenance", "FacilityMaintenanceRepairFoundDateTime")));
        }

        [Fact]
        public void An_edit_completed_on_a_row_is_written_back_to_its_frame()
        {
            var row = Grid(Context()).GetRows().Last();
            var saved = false;

            row.Row[StructurePs] = "-0.900";
            row.Row.TriggerMatrixRowNotify(new MatrixRowNotifyMessage.RowEditCompleted { OnSuccess = () => saved = true });

            Assert.True(saved);
            Assert.Equal(new[] { "-1.100", "-0.900" }, Values(Grid(Context()).GetRows(), StructurePs));
            var cell = (object[])_facade.GetReadingsForColumns(new[] { StructurePs.ToMetaPropertyKey() }, Context()).Last()[0];
            Assert.Equal("-0.900", cell[3]);
        }

        [Fact]
        public void An_edit_written_back_marks_the_file_as_changed()
        {
            var row = Grid(Context()).GetRows().Last();
            Assert.False(_facade.IsDirty);

            row.Row[StructurePs] = "-0.900";
            row.Row.TriggerMatrixRowNotify(new MatrixRowNotifyMessage.RowEditCompleted { OnSuccess = () => { } });

            Assert.True(_facade.IsDirty);
        }

        [Fact]
        public void An_enabling_expression_raises_to_a_power_before_adding()
        {
            var compile = Get<Ixrorio.DataViewer.Core.Dsl.Compiler.IDataViewerExpressionCompiler>();

            Assert.Equal(true, compile.Compile("2 ^ 3 + 1 == 9")(null));
            Assert.Equal(false, compile.Compile("2 ^ 3 + 1 == 16")(null));
        }

        [Fact]
        public void A_pick_list_choice_on_a_v_type_prompt_is_stored_as_its_key_and_written_back_to_its_frame()
        {
            var condition = Column("TestPointInspection", "Condition");
            var row = Grid(Context()).GetRows().Last();

            // What the picker hands its SelectedItemsSource binding: the row's selection trait.
            row.Row[condition.ToTraitType<MatrixTraitType.PickListSelection>()] = new[] { _facade.GetPickList("COND").GetPickListItems().Last() };
            row.Row.TriggerMatrixRowNotify(new MatrixRowNotifyMessage.RowEditCompleted { OnSuccess = () => { } });

            Assert.Equal("POOR", row.Row[condition]);
            Assert.Equal(new[] { null, "POOR" }, Values(Grid(Context()).GetRows(), condition));
        }

        [Fact]
        public void Sort_items_come_from_the_vls_and_order_the_rows_by_the_chosen_site_number_part()
        {
            var shell = new Shell();
            var sorts = Get<ISortItemsController>().SortItems(1, new[] { "Route", "Milepost" }, shell, shell);
            Assert.Equal("Route", sorts.SelectedSortItem.SortName);

            sorts.SelectedSortItem = sorts.SortItems[1];
            sorts.OkCommand();

            Assert.Equal(new[] { "sort 2" }, shell.Calls);
            Assert.Equal(new[] { "-1.100", "-0.850" }, Values(Grid(Context(sortIndex: 1)).GetRows(), StructurePs));
            Assert.Equal(new[] { "-0.850", "-1.100" }, Values(Grid(Context(sortIndex: 2)).GetRows(), StructurePs));
            var comparer = new SortOrderComparer(2);
            Assert.Equal(new[] { "a,5", "b,12", "c" }, new[] { "b,12", "a,5", "c" }.OrderBy(x => x, comparer));
        }

        [Fact]
        public void History_grid_shows_the_previous_readings_from_the_hist_file()
        {
            var history = Get<IFactory<IDataViewerHistoryMatrixCoordinator>>().Create(x => x.Set<IFieldDataFacade>(_facade).Set(Context()));

            var rows = history.GetRows().ToArray();

            Assert.Contains(StructurePs, history.GetColumns());
            Assert.Equal(new[] { "-1.050", "-0.790" }, Values(rows, StructurePs));
            Assert.Equal(new[] { null, "05/01/2024 10:15:00" }, Values(rows, Column("FacilityInspection", "FacilityInspectionDate")));
        }

        /// <summary>GridCollaborator.ValidateReadings: every strategy, in ValidationOrder, over the grid's rows.</summary>
        private void Validate(IDataViewerMatrixCoordinator grid, MatrixDynamicRow[] rows)
        {
            foreach (var strategy in Get<IStrategyChooser<IReadingsValidationStrategy>>().GetAllStrategies().OrderBy(x => x.ValidationOrder))
                strategy.ValidateReadings(rows, grid.GetColumns().Select(c => c.ToMetaPropertyKey()).ToArray(), grid.GetColumnDescriptors(), _facade.Version);
        }

        [Fact]
        public void Readings_are_checked_for_required_values_and_their_range()
        {
            var grid = Grid(Context());
            var rows = grid.GetRows().ToArray();
            var warning = StructurePs.ToMetaPropertyKey().ToMatrixPropertyTraitType<MatrixTraitType.WarningMessage>();

            Validate(grid, rows);
            Assert.Null(rows[1].Row["Warnings"]);

            // The messages pass through the localized strings, which title-case a text they do not hold.
            rows[1].Row[StructurePs] = "";
            Validate(grid, rows);
            Assert.Equal(MatrixRowWarnings.RequiredReadingsValidationStrategy, Assert.Single((List<MatrixRowWarnings>)rows[1].Row["Warnings"]));
            Assert.Equal("Value Required For: Structure P/S", ((string)rows[1].Row[warning]).Trim());

            rows[1].Row[StructurePs] = "-3.5";
            Validate(grid, rows);
            Assert.Equal(MatrixRowWarnings.MinMaxReadingsValidationStrategy, Assert.Single((List<MatrixRowWarnings>)rows[1].Row["Warnings"]));
            Assert.Equal("Range Failure: -3.5 Outside Of -3 To 0", rows[1].Row[warning]);
            Assert.True((bool)rows[1].Row[StructurePs.ToMetaPropertyKey().ToMatrixPropertyTraitType<MatrixTraitType.HasWarning>()]);
        }

        [Fact]
        public void Pick_lists_from_the_vls_reach_the_grid_with_their_dynamic_parent()
        {
            var condition = _facade.GetPickList("COND");
            var repair = _facade.GetPickList("REPAIR");

            Assert.Equal(new[] { "GOOD:Good", "POOR:Poor" }, condition.GetPickListItems().Select(i => i.Key + ":" + i.Display));
            Assert.False(condition.AllowMultiSelect || condition.AllowOther || condition.IsDynamicPickList);
            Assert.True(repair.IsDynamicPickList);
            Assert.Equal(new MetaPropertyKey(new MetaParentKey("TestPointInspection"), "Condition"), repair.DynamicPickListParent);
            Assert.Contains("POOR", repair.GetPickListItems().First().FilterData);
            Assert.Null(repair.GetPickListItems().Last().FilterData);
            Assert.Null(_facade.GetPickList("NONE"));
            var readings = Grid(Context()).GetRows().ToArray();
            Assert.Equal("Good", readings[1].Row[Column("TestPointInspection", "Condition").ToTraitType<MatrixTraitType.DisplayValue>()]);
            Assert.Equal(new[] { "FacilityMaintenance.FacilityMaintenanceRepairCode <- TestPointInspection.Condition" },
                Get<IDynamicPickListParentKeyProvider>().GetParentKeys().Select(k => k.Key.ParentKey.ParentName + "." + k.Key.PropertyName + " <- " + k.Value.ParentKey.ParentName + "." + k.Value.PropertyName));
        }

        [Fact]
        public void A_condition_edit_clears_a_same_page_dependent_whose_key_left_the_list()
        {
            // Cause, on page 1 beside Condition, offers W only while Condition is GOOD; Repair, on page 2, depends on Condition too.
            var dat = Survey.Dat.Take(6).Append(Survey.Dat[5].Replace("Condition", "Cause").Replace("COND", "CAUSE").Replace("GOOD", "W")).Concat(Survey.Dat.Skip(6));
            _survey.Write("cause.VLS", Survey.Vls.Append("CAUSE" + Survey.Sep + "W\tWear\t[Condition] == 'GOOD'" + Survey.Sep + "F\tFlood").ToArray());
            var facade = Facade(OpenDat(_survey.Write("cause.dat", dat.ToArray())));
            var row = Get<IFactory<IDataViewerMatrixCoordinator>>().Create(x => x.Set(Context()).Set(facade)).GetRows().Last();
            Assert.Equal("W", row.Row[Column("TestPointInspection", "Cause")]);

            row.Row[Column("TestPointInspection", "Condition")] = "POOR";

            Assert.Null(row.Row[Column("TestPointInspection", "Cause")]);
        }

        [Fact]
        public void Column_chooser_reorders_and_resets_the_readings_columns()
        {
            var shell = new Shell();
            var context = Context();
            var chooser = Get<IFactory<ColumnChooserViewModel>>().Create(x => x.Set(_facade).Set(context)
                .Set<INotifyOfFlyoutMenuItem>(shell).Set<IHandleColumnChange>(shell).Set<IHandleFlyoutPane>(shell));
            chooser.Initialize();
            var original = _facade.GetColumns(context);
            Assert.Equal(original, chooser.ReadingColumns.Select(c => c.ColumnMatrixProperty));

            // What the view's list does on a click: its SelectedItem binding, then its SelectionChanged handler.
            chooser.SelectedReadingColumn = chooser.ReadingColumns.Last();
            chooser.SetSelections(new object[] { chooser.SelectedReadingColumn });
            Assert.True(chooser.CanMoveItemUpCommand);
            Assert.False(chooser.CanMoveItemDownCommand);
            var notified = new List<string>();
            chooser.PropertyChanged += (s, e) => notified.Add(e.PropertyName);
            chooser.MoveItemUpCommand();
            Assert.Contains(nameof(chooser.CanMoveItemDownCommand), notified);
            chooser.ApplyCommand();

            var moved = original.Take(4).Concat(new[] { original[5], original[4] });
            Assert.Equal(moved, _facade.GetColumns(context));
            Assert.Equal(moved, Grid(context).GetColumns());
            chooser.ResetCommand();
            Assert.Equal(original, _facade.GetColumns(context));
            Assert.Equal(new[] { "columns True", "columns False" }, shell.Calls);

            // A maintenance page is reset before any Apply: its columns stay as extracted.
            var page = Context(ViewRecordType.Maintenance, _facade.GetPageViewModelsByFacilityCode("TP").Single().PageNumber);
            var pageChooser = Get<IFactory<ColumnChooserViewModel>>().Create(x => x.Set(_facade).Set(page)
                .Set<INotifyOfFlyoutMenuItem>(shell).Set<IHandleColumnChange>(shell).Set<IHandleFlyoutPane>(shell));
            pageChooser.Initialize();
            var pageColumns = _facade.GetPageColumns(page);
            pageChooser.ResetCommand();
            Assert.Equal(pageColumns, _facade.GetPageColumns(page));
        }

        [Fact]
        public void An_edited_row_is_dirty_and_reset_reverts_it_while_an_unedited_row_is_not()
        {
            // As DataFileViewModel makes it, less the grid's column creators (DevExpress controls on WPF, which Mono lacks).
            var grid = Get<IFactory<IGridCollaborator>>().Create(x => x.Set(Context()).Set(_facade).Set<IDataViewerColumnCreatorFactory>(() => null));
            var pipeline = _facade.Version.GetFacilityPipelineTableName();
            var ids = grid.MatrixRows.Select(r => r.Row.RowKey.GetOwnerKeyFor(pipeline).Id.SystemId.GetValueOrDefault()).ToArray();

            grid.MatrixRows[1].Row[StructurePs] = "-0.900";

            Assert.True(grid.IsRowDirty(ids[1]));
            Assert.False(grid.IsRowDirty(ids[0]));
            grid.ResetRow(ids[1]);
            Assert.False(grid.IsRowDirty(ids[1]));
            Assert.Equal(new[] { "-1.100", "-0.850" }, Values(grid.MatrixRows, StructurePs));
        }

        [Fact]
        public void An_attachment_columns_template_is_filled_from_its_resource()
        {
            // AttachmentControlCreator.GenerateTemplate's steps up to XamlReader.Parse (WPF), with the values
            // DefaultInputGuidStrategy gives for an editable field.
            var template = Get<IStringTemplateResourceLoader>().LoadTemplate(typeof(AttachmentControlCreator));
            template.SetAttribute("template", AttachControlContextTemplate.ControlTemplate.ToString());
            template.SetAttribute("matrixDisabled", "RowData.Row.BindingRow.P.F.MatrixDisabled");
            template.SetAttribute("displayValue", "RowData.Row.BindingRow.P.F.DisplayValue");
            template.SetAttribute("editToolTip", "Edit attachment");
            template.SetAttribute("previewToolTip", "Preview attachment");
            template.SetAttribute("isEditAllowed", true);
            template.SetAttribute("targetWithoutContext", "cal:Action.TargetWithoutContext=\"{Binding}\"");

            var xaml = XDocument.Parse(template.ToString()).Root;

            Assert.Equal("ControlTemplate", xaml.Name.LocalName);
            var text = xaml.Elements().First();
            Assert.Equal("{Binding RowData.Row.BindingRow.P.F.DisplayValue}", (string)text.Attribute("Text"));
            Assert.Equal("Edit attachment", (string)text.Attribute("ToolTip"));
            Assert.Equal("{Binding RowData.Row.BindingRow.P.F.MatrixDisabled}", (string)xaml.Descendants().Single(e => e.Name.LocalName == "DataTrigger").Attribute("Binding"));
        }
    }
}
