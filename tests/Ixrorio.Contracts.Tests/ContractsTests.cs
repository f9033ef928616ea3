using System;
using System.Data.SqlTypes;
using System.Linq;
using Ixrorio.Contracts.Domain.Bridging.Primitives;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Contracts.Domain.MobileSurvey;
using Ixrorio.Contracts.Domain.MobileSurvey.Incoming;
using Ixrorio.Contracts.Domain.MobileSurvey.Outgoing;
using Ixrorio.Contracts.Query.Bridging.Primitives;
using Ixrorio.Contracts.Query.PropertySources.Customization.Primitives;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Ixrorio.Contracts.Tests
{
    public class ContractsTests
    {
        [Fact]
        public void Mobile_survey_export_writes_property_keys_as_expressions_enums_by_name_and_leaves_out_nulls()
        {
            var depth = new PropertyKey { Parent = "Site", Property = "Depth" };
            var survey = new ExportSurvey
            {
                Name = "North line",
                SendDateTime = new DateTimeOffset(2024, 5, 1, 8, 30, 0, TimeSpan.Zero),
                PromptSpecs = new[] { new PromptSpec { PropertyKey = depth, Caption = "Depth", DataType = PromptSpecDataType.Integer } },
                SiteInstances = new[] { new SiteInstance { Code = "TP-1", PropertyValues = new[] { new PropertyValue { Key = depth, Value = 1.25m } } } }
            };

            var json = JObject.Parse(JsonConvert.SerializeObject(survey, JsonUtils.Settings));

            Assert.Equal("6", (string)json["version"]);
            Assert.Equal("Site.Depth", (string)json["PromptSpecs"][0]["PropertyKey"]);
            Assert.Equal("int", (string)json["PromptSpecs"][0]["DataType"]);
            Assert.Equal("Site.Depth", (string)json["SiteInstances"][0]["PropertyValues"][0]["PropertyKey"]);
            Assert.Null(json["assignments"]);
            Assert.Null(json["SiteInstances"][0]["InspectionHistory"]);
            Assert.Equal("${Site.Depth}", depth.ToString());
        }

        [Fact]
        public void Completed_survey_from_a_device_splits_new_and_existing_sites_and_their_work()
        {
            const string upload = @"{ ""SurveyName"": ""North line"", ""SurveyedSites"": [
                { ""FacilityPipelineId"": ""5b0a7c1e-0000-0000-0000-000000000001"", ""WorkEvents"": [ { ""WorkEventType"": ""Repair"" } ] },
                { ""FacilityPipelineId"": null, ""InspectionReadings"": [ { ""ModifiedDateTime"": ""2024-05-01T08:30:00Z"" } ] } ] }";

            var survey = JsonConvert.DeserializeObject<CompletedSurvey>(upload, JsonUtils.Settings);

            Assert.Single(survey.NewFacilities);
            Assert.Single(survey.ExistingFacilities);
            Assert.True(survey.HasNewFacilityInformation);
            Assert.False(survey.HasExistingFacilityInspections);
            Assert.True(survey.HasExistingFacilityMaintenance);
            Assert.False(survey.HasExistingFacilityOpenMaintenance);
            Assert.False(survey.HasNewFacilitySubFacilities);
        }

        [Fact]
        public void Completed_survey_counts_information_readings_of_a_new_site_as_new_site_information()
        {
            const string upload = @"{ ""SurveyedSites"": [ { ""FacilityPipelineId"": null, ""InformationReadings"": [ { ""ModifiedDateTime"": ""2024-05-01T08:30:00Z"" } ] } ] }";

            Assert.True(JsonConvert.DeserializeObject<CompletedSurvey>(upload, JsonUtils.Settings).HasNewFacilityInformation);
        }

        [Fact]
        public void Field_computer_frame_read_back_from_json_keeps_the_id_its_prompts_point_to()
        {
            var frame = new FieldComputerFrame { FacilityName = "TP-1" };
            frame.AddPromptData(new FieldComputerPromptData());

            var read = JsonConvert.DeserializeObject<FieldComputerFrame>(JsonConvert.SerializeObject(frame));

            Assert.Equal(frame.Id, read.Id);
            Assert.Equal(read.Id, read.FrameData.Single().FrameId);
        }

        [Fact]
        public void Voltage_conversions_convert_invert_and_are_found_by_their_stored_number()
        {
            Assert.Equal(-0.85m, ImportVoltageConversion.InvertPolarityAndConvertMillivoltToVolt.Convert(850m));
            Assert.Same(ImportVoltageConversion.ConvertVoltToMillivolt, ImportVoltageConversion.ConvertMillivoltToVolt.InverseOperation);
            Assert.Same(ImportVoltageConversion.InvertPolarity, ImportVoltageConversion.InvertPolarity.InverseOperation);
            Assert.Throws<Ixrorio.Core.IxrorioException>(() => new ImportVoltageConversion(9, "x"));

            var map = new BullhornMapData { ImportVoltageConversionRaw = 3 };
            Assert.Same(ImportVoltageConversion.ConvertMillivoltToVolt, map.ImportVoltageConversion);
            map.ImportVoltageConversionRaw = null;
            Assert.Equal(3, map.ImportVoltageConversionRaw);
        }

        [Fact]
        public void Time_intervals_step_a_date_and_step_back_from_now_when_none_is_given()
        {
            var jan31 = new DateTime(2024, 1, 31);
            Assert.Equal(new DateTime(2024, 2, 29), TimeInterval.Monthly.AddTo(jan31));
            Assert.Equal(new DateTime(2023, 10, 31), TimeInterval.Quarterly.SubtractFrom(jan31));
            Assert.Equal(SqlDateTime.MaxValue.Value, TimeInterval.Manual.AddTo(jan31));

            var before = DateTime.Now.AddDays(-7);
            var stepped = TimeInterval.Weekly.AddTo(null);
            Assert.InRange(stepped, before.AddSeconds(-1), DateTime.Now.AddDays(-7).AddSeconds(1));
        }

        [Fact]
        public void Replacement_value_set_to_replace_with_null_shows_a_label()
        {
            Assert.Equal("Replace With Null", new EditableReplacementValue { ReplaceWithNull = true }.DisplayName);
        }
    }
}
