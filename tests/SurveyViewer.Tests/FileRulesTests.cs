using System;
using System.Linq;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core;
using Ixrorio.DataViewer.FileIO;
using Ixrorio.DataViewer.Screens.Strategies;
using Ixrorio.DataViewer.Screens.Viewer.Controllers;
using Xunit;
using static SurveyViewer.Tests.DataViewerChain;
using static SurveyViewer.Tests.Survey;

namespace SurveyViewer.Tests
{
    /// <summary>The DAT, HDR and VLS rules the jobs rest on, through the registered parser and loaders.</summary>
    public class FileRulesTests
    {
        private static Ixrorio.Contracts.Domain.FieldComputer.FieldComputerFrame[] Parse(params string[] lines)
        {
            using (var survey = new Survey())
                return Get<IDatFileParser>().ParseData(survey.Write("x.dat", lines)).Frames;
        }

        [Fact]
        public void Dat_location_rows_start_frames_and_the_first_ones_version_holds_for_the_file()
        {
            var frames = Parse(
                Row((0, "Orphan"), (1, "1"), (21, "TestPointInspection"), (22, "StructurePS")),
                Row((0, "TP 1"), (7, "L"), (12, " 04/02/2024 "), (13, " 08:00:00g"), (23, "8"), (26, "RT"), (29, "p-1")),
                Row((0, "Rectifier")),
                Row((0, "Volts"), (1, "12"), (21, "RectifierInspection"), (22, "Volts"), (26, "RT")),
                Row((0, "TP 2"), (7, "L"), (23, "7"), (26, "RT")),
                Row((0, "Amps"), (1, "3"), (21, "RectifierInspection"), (22, "Amps"), (26, "RT")));

            Assert.Equal(2, frames.Length);
            Assert.Equal(("04/02/2024", "08:00:00g", "04/02/2024 08:00:00", "RT", "p-1", "Rectifier"),
                (frames[0].Date, frames[0].Time, frames[0].DateTime, frames[0].FacilityCode, frames[0].FacilityPipelineId, frames[0].FacilityName));
            Assert.Equal(new[] { 8, 8 }, frames.Select(f => f.Version));
            Assert.Equal(new[] { "Volts" }, frames[0].FrameData.Select(p => p.Caption));
            Assert.Null(frames[1].FacilityName);
            Assert.All(frames.SelectMany(f => f.FrameData.Select(p => (f, p))), x => Assert.Equal(x.f.Id, x.p.FrameId));
        }

        [Fact]
        public void Dat_new_facilities_get_a_pipeline_id_their_prompts_and_facility_rows_take_the_frames()
        {
            var frames = Parse(
                Row((0, "New Valve 12 A"), (7, "L"), (23, "8"), (26, "VL")),
                Row((0, "Position"), (1, "Open"), (21, "ValveInspection"), (22, "Position")),
                Row((0, "New Valve 13"), (7, "L"), (23, "8"), (26, "VL"), (29, "kept")),
                Row((0, "IXRORIOTemplate - Valve"), (7, "L"), (23, "8"), (26, "VL"), (29, "t-1")),
                Row((0, "Name"), (1, "V9"), (21, "Facility"), (22, "FacilityName")),
                Row((0, "Position"), (21, "ValveInspection"), (22, "Position")));

            Assert.True(frames[0].IsNewFacility);
            Assert.True(Guid.TryParse(frames[0].FacilityPipelineId, out _));
            Assert.Equal("Valve 12", frames[0].FacilityName);
            Assert.Equal((frames[0].FacilityPipelineId, "VL"), (frames[0].FrameData[0].FacilityPipelineId, frames[0].FrameData[0].FacilityCode));
            Assert.Equal("kept", frames[1].FacilityPipelineId);
            Assert.Equal((true, false, "Valve"), (frames[2].IsTemplate, frames[2].IsNewFacility, frames[2].FacilityName));
            Assert.Equal(("t-1", "VL"), (frames[2].FrameData[0].FacilityPipelineId, frames[2].FrameData[0].FacilityCode));
            Assert.Equal((null, null), (frames[2].FrameData[1].FacilityPipelineId, frames[2].FrameData[1].FacilityCode));
        }

        [Fact]
        public void Dat_gps_zero_defaults_are_cleared_and_missing_trailing_columns_read_as_null()
        {
            var frames = Parse(
                Row((0, "TP"), (7, "L"), (23, "8"), (26, "TP")),
                Row((0, "Lat"), (1, " 0.000000 "), (3, "GLAT"), (21, "T"), (22, "Lat")),
                Row((0, "Long"), (1, "-97.1"), (3, "GLONG"), (21, "T"), (22, "Long")),
                Row((0, "Elev"), (1, "0.0"), (3, "GELEV"), (12, "04/02/2024"), (21, "T"), (22, "Elev")),
                Row((0, "Count"), (1, "0.0"), (3, "N"), (21, "T"), (22, "Count")),
                Row((0, "On"), (1, "-0.9"), (9, "2a"), (12, "04/02/2024"), (13, "09:00:00"), (21, "T"), (22, "On")),
                Row((0, "Short"), (9, "3"), (21, "T"), (22, "Short")));

            var prompts = frames.Single().FrameData.ToDictionary(p => p.Caption);
            Assert.Equal(new[] { "", "-97.1", "0.0", "0.0" }, new[] { "Lat", "Long", "Elev", "Count" }.Select(c => prompts[c].Value));
            Assert.Equal(("04/02/2024 09:00:00", 0), (prompts["On"].OnDateTime, prompts["On"].PageNumber));
            Assert.Null(prompts["On"].OffDateTime);
            var shortRow = prompts["Short"];
            Assert.Equal(("3", 3, "T", "Short", "7"), (shortRow.Page, shortRow.PageNumber, shortRow.Table, shortRow.Field, shortRow.Version));
            Assert.Null(shortRow.FacId);
            Assert.Null(shortRow.ExpressionCaption);
            Assert.Equal("7", Get<IDatFileParser>().AsFieldComputerPromptData(Row((0, "x"), (23, "8.0.1"))).Version);
        }

        [Fact]
        public void Hdr_spaces_are_removed_lines_without_one_equals_are_dropped_and_the_last_duplicate_wins()
        {
            using (var survey = new Survey())
            {
                var dat = survey.Write("s.dat", Dat);
                survey.Write("s.HDR", Hdr);
                var loader = Get<IHeaderFileLoader>();

                var header = loader.Load(dat);

                Assert.Equal(new[] { "Onoff_cycle_begins_with_ON=Y", "SurveyName=Fall2024" }, header.HeaderData.Select(x => x.Key + "=" + x.Value));

                var noHeader = survey.Write("t.dat", Dat);
                Assert.False(loader.Load(noHeader).IsLoaded);
                var strict = (HeaderFileLoader)Get<IHeaderFileLoader>();
                strict.ShouldErrorOnMissingHeaderFile = true;
                Assert.Throws<HeaderFileMissingException>(() => strict.Load(noHeader));
            }
        }

        [Fact]
        public void Companion_files_are_found_beside_the_dat_in_a_folder_named_like_it()
        {
            using (var survey = new Survey())
            {
                System.IO.Directory.CreateDirectory(survey.At("site.dat.d"));
                var dat = survey.WriteAll("site.dat.d/site");

                Assert.True(Get<IHeaderFileLoader>().Load(dat).IsLoaded);
                Assert.NotEmpty(Get<IPickListDictionaryBuilder>().ReadPickLists(dat, Get<IDatFileParser>().ParseData(dat).Frames));
                Assert.NotEmpty(Get<IDatSortItemsLoader>().Load(dat));
            }
        }

        [Fact]
        public void Vls_filters_become_same_value_criteria_on_the_field_their_caption_names()
        {
            Assert.Equal(new[] { "Condition=POOR", "Condition=FAIR" }, DynamicPickListFilterParser.Parse("[Condition] == 'POOR' OR [Condition] == 'FAIR'").Select(x => x.Key + "=" + x.Value));
            Assert.Equal(new[] { "=.f.", "Coated=" }, DynamicPickListFilterParser.Parse("[Coated] == .f.").Select(x => x.Key + "=" + x.Value));
            Assert.Equal(new[] { "=.t." }, DynamicPickListFilterParser.Parse(".t.").Select(x => x.Key + "=" + x.Value));
            Assert.Empty(DynamicPickListFilterParser.Parse(" "));

            using (var survey = new Survey())
            {
                var dat = survey.Write("f.dat",
                    Row((0, "TP"), (7, "L"), (23, "8"), (26, "TP")),
                    Row((0, "Condition"), (3, "V"), (17, "COND"), (21, "TestPointInspection"), (22, "Condition"), (41, "Condition-0")),
                    Row((0, "Reason"), (3, "PMOL"), (17, "WHY"), (21, "TestPointInspection"), (22, "Reason")));
                survey.Write("f.VLS",
                    "WHY" + Sep + "A\tAged\t[Condition-1] == 'POOR'" + Sep + "B\tBroken\t.f." + Sep + " " + Sep,
                    "UNUSED" + Sep + "Z\tZed",
                    "_SortingList" + Sep + "One",
                    "_SortingList" + Sep + "Two");
                var frames = Get<IDatFileParser>().ParseData(dat).Frames;

                var why = Get<IPickListDictionaryBuilder>().ReadPickLists(dat, frames).Single().Value;

                Assert.Equal(("ScrollList", "ScrollList", true, true), (why.ReadStyle, why.EditStyle, why.AllowMultiSelect, why.AllowOther));
                var aged = why.Items[0].FilterData.Groups.Single();
                var criterion = aged.Criteria.Single();
                Assert.Equal((FilterGroupOperator.And, FilterOperator.IsEqualTo, "POOR", "POOR"), (aged.GroupOperator, criterion.FilterOperator, criterion.ArgumentValue1.LiteralValue, criterion.ArgumentValue2.LiteralValue));
                var broken = why.Items[1].FilterData.Groups.Single().Criteria.Single();
                Assert.Equal((null, ".f.", ".t."), (broken.FilterProperty, broken.ArgumentValue1.LiteralValue, broken.ArgumentValue2.LiteralValue));
                Assert.Equal(new[] { "One" }, Get<IDatSortItemsLoader>().Load(dat));

                survey.Write("f.VLS", "WHY" + Sep + "A\tAged\t[Colour] == 'RED'");
                Assert.Throws<IxrorioException>(() => Get<IPickListDictionaryBuilder>().ReadPickLists(dat, frames));
            }
        }

        [Fact]
        public void Vls_an_item_with_only_a_key_shows_its_key()
        {
            using (var survey = new Survey())
            {
                var dat = survey.Write("k.dat",
                    Row((0, "TP"), (7, "L"), (23, "8"), (26, "TP")),
                    Row((0, "Condition"), (3, "V"), (17, "COND"), (21, "TestPointInspection"), (22, "Condition")));
                survey.Write("k.VLS", "COND" + Sep + "GOOD" + Sep + "POOR\tPoor");

                var cond = Get<IPickListDictionaryBuilder>().ReadPickLists(dat, Get<IDatFileParser>().ParseData(dat).Frames).Single().Value;

                Assert.Equal(new[] { "GOOD:GOOD", "POOR:Poor" }, cond.Items.Select(i => i.Key + ":" + i.Display));
            }
        }
    }
}
