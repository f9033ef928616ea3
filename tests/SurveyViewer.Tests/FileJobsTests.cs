using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Ixrorio.Contracts.DataViewer;
using Ixrorio.Contracts.Domain.FieldComputer;
using Ixrorio.Core.IO;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Serialization;
using Ixrorio.DataViewer.FileIO;
using Ixrorio.DataViewer.Screens.Strategies;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Screens.Viewer.Controllers;
using Ixrorio.DataViewer.Screens.Viewer.Import;
using Xunit;
using static SurveyViewer.Tests.DataViewerChain;

namespace SurveyViewer.Tests
{
    /// <summary>Opening, importing and saving survey files and viewing the survey settings.</summary>
    public class FileJobsTests
    {
        /// <summary>The previous survey, as the handheld keeps it next to the DAT: its frames as JSON, older values.</summary>
        public static string WriteHist(Survey survey, string name = "site.hist")
        {
            var frames = Get<IDatFileParser>().ParseData(survey.At("site.dat")).Frames.ToArray();
            foreach (var prompt in frames.SelectMany(f => f.FrameData).Where(p => p.Field == "StructurePS"))
                prompt.Value = prompt.Value == "-0.850" ? "-0.790" : "-1.050";
            File.WriteAllText(survey.At(name), Get<INewtonsoftObjectSerializer>().Serialize(typeof(FieldComputerFrame[]), frames));
            return survey.At(name);
        }

        [Fact]
        public void A_dat_file_opens_with_its_pick_lists_sorts_header_and_history()
        {
            using (var survey = new Survey())
            {
                var dat = survey.WriteAll();
                WriteHist(survey);
                var chooser = Get<IStrategyChooser<IFileLoadingStrategy>>();
                Assert.IsType<DatFileLoadingStrategy>(chooser.Choose(x => x.CanHandle(dat)));
                Assert.IsType<HistFileLoadingStrategy>(chooser.Choose(x => x.CanHandle(survey.At("site.hist"))));

                var content = OpenDat(dat);

                Assert.Equal(new[] { 6, 3 }, content.Frames.Select(f => f.FrameData.Count));
                var site = content.Frames[0];
                Assert.Equal(("05/01/2024", "10:15:00", "TP", Survey.PipelineId, 8, "Test Point"),
                    (site.Date, site.Time, site.FacilityCode, site.FacilityPipelineId, site.Version, site.FacilityName));
                Assert.Equal(new[] { "Milepost", "Structure P/S", "Condition", "Latitude", "Name", "Repair" }, site.FrameData.Select(p => p.Caption));
                Assert.Equal(new[] { "COND", "REPAIR" }, content.PickLists.Keys.OrderBy(k => k));
                var condition = content.PickLists["COND"];
                Assert.Equal(new[] { "GOOD:Good", "POOR:Poor" }, condition.Items.Select(i => i.Key + ":" + i.Display));
                Assert.Equal(("PickList", "DelimitedList", false), (condition.ReadStyle, condition.EditStyle, condition.IsDynamicPickList));
                Assert.Equal(PickListSortOrder.Defined, Enum.Parse(typeof(PickListSortOrder), condition.SortOrder));
                Assert.Equal("TestPointInspection.Condition", content.PickLists["REPAIR"].DynamicPickListParent);
                Assert.Equal(new[] { "Route", "Milepost" }, content.Sorts);
                Assert.True(content.Header.IsLoaded);
                Assert.Equal("site", content.Header.HeaderFileName);
                Assert.Equal("Y", content.Header.HeaderData["Onoff_cycle_begins_with_ON"]);
                Assert.Equal(new[] { "-0.790", "-1.050" }, content.History.Frames.SelectMany(f => f.FrameData).Where(p => p.Field == "StructurePS").Select(p => p.Value));

                // No .VLS: the pick-list step fails as DatFileLoadingStrategy catches it; its warning is formatted with the
                // file's name, which error_on_missing_picklist_file does not show (it has no {0}).
                File.Delete(survey.At("site.VLS"));
                var pickLists = Get<IPickListDictionaryBuilder>();
                Assert.Throws<PickListFileMissingException>(() => pickLists.ReadPickLists(dat, content.Frames));
                Assert.Equal("site.VLS", pickLists.GetPickListFileName(dat));
            }
        }

        [Fact]
        public void The_survey_settings_list_the_headers_settings_by_their_shown_names()
        {
            using (var survey = new Survey())
            {
                var shell = new Shell();
                var settings = Get<IHeaderFileOpenController>().GetView(OpenDat(survey.WriteAll()).Header, shell);

                settings.Initialize();

                Assert.Equal("Survey Settings", settings.DisplayName);
                Assert.Equal(new[] { "Gps Start Cycle=On", "Survey Name=Fall2024" }, settings.HeaderContents.Select(c => c.Setting + "=" + c.Value));
                settings.Close();
                Assert.Equal(new[] { "close flyout" }, shell.Calls);
            }
        }

        [Fact]
        public void Import_lists_the_handhelds_dat_files_and_fetches_one_with_its_companions()
        {
            var program = AppDomain.CurrentDomain.BaseDirectory;
            var psData = Path.Combine(program, "External", "Handheld", "C_Drive", "BTS", "PsData");
            using (var survey = new Survey())
            {
                try
                {
                    Directory.CreateDirectory(psData);
                    survey.WriteAll();
                    WriteHist(survey);
                    foreach (var name in new[] { "site.dat", "site.VLS", "site.HDR", "site.hist" })
                        File.Copy(survey.At(name), Path.Combine(psData, name.ToLowerInvariant()));
                    File.WriteAllText(Path.Combine(psData, "notes.txt"), "not a survey");
                    Environment.CurrentDirectory = program;

                    // The dialog's listing runs CeFileXfer -L\C_Drive\BTS\PsData\,<temp>\tmp_CE_Files_tmp_042.txt and reads the
                    // list it writes. Mono hands the program its arguments parsed by shell rules: with a space in the temp
                    // folder's name the argument is quoted, and the device path keeps its backslashes.
                    Directory.CreateDirectory(survey.At("temp folder"));
                    Meldemex.Core.Services.SystemPath.SetTempPath(survey.At("temp folder"));
                    var import = Get<SelectDatFileViewModel>();
                    import.OnInitialize();
                    Assert.False(import.HasError);
                    Assert.Equal(new[] { ("site.dat", @"\C_Drive\BTS\PsData\site.dat") }, import.FileList.Select(f => (f.DisplayName, f.Path)));

                    // LoadCommand's transfer: a "remote,local" list for the file and its companions, then -r@list.
                    // (LoadCommand names the local companions .vls and .hdr, which the loaders' .VLS and .HDR
                    // match on Windows; this file system is case-sensitive, so they get the loaders' names.)
                    var service = Get<IDatFileService>();
                    var local = Path.Combine(survey.Folder, "fetched");
                    var list = Path.Combine(local, "tmp_CE_Files_tmp_043.txt");
                    var lines = new[] { ".dat", ".vls", ".hdr", ".hist" }.Select(x => @"\C_Drive\BTS\PsData\site{0},{1}".FormatWith(x,
                        Path.Combine(local, "site" + (x == ".dat" || x == ".hist" ? x : x.ToUpperInvariant()))));
                    Assert.Equal(WriteFileStatus.Successful, service.WriteFile(list, string.Join(Environment.NewLine, lines)).Status);
                    var result = service.ReceiveFilesInListFromAllegro(list);

                    Assert.Equal(ProcessFileResultCode.Ok, result.ReturnCode);
                    var fetched = OpenDat(Path.Combine(local, "site.dat"));
                    Assert.Equal(2, fetched.Frames.Length);
                    Assert.Equal(2, fetched.PickLists.Count);
                    Assert.True(fetched.Header.IsLoaded);
                    Assert.Equal(2, fetched.History.Frames.Length);
                }
                finally
                {
                    Meldemex.Core.Services.SystemPath.SetTempPath(string.Empty);
                    Directory.Delete(Path.Combine(program, "External", "Handheld"), true);
                }
            }
        }

        [Fact]
        public void Dva_and_hist_files_open_through_the_strategy_chooser()
        {
            using (var survey = new Survey())
            {
                var content = OpenDat(survey.WriteAll());
                var dva = survey.At("site.dva");
                File.WriteAllText(dva, Get<INewtonsoftObjectSerializer>().Serialize(typeof(DataViewerFile), new DataViewerFile
                {
                    Sha1Hash = "ABCDEF", Frames = content.Frames, Header = content.Header,
                    PickListCollection = (PickListCollection)content.PickLists, Sorts = content.Sorts
                }));
                WriteHist(survey);
                var opener = Get<IDatFileOpenController>();

                var opened = opener.GetDatFileContent(dva);
                var history = opener.GetDatFileContent(survey.At("site.hist"));

                Assert.Equal("site.dva", opened.DatFileName);
                Assert.Equal(content.Frames.SelectMany(f => f.FrameData).Select(p => p.Value), opened.Frames.SelectMany(f => f.FrameData).Select(p => p.Value));
                Assert.Equal(new[] { "COND", "REPAIR" }, opened.PickLists.Keys.OrderBy(k => k));
                Assert.Equal("Fall2024", opened.Header.HeaderData["SurveyName"]);
                Assert.Equal(new[] { "Route", "Milepost" }, opened.Sorts);
                Assert.Equal(2, opened.History.Frames.Length);
                Assert.Equal(2, history.Frames.Length);
                Assert.False(history.Header.IsLoaded);
                Assert.Empty(history.PickLists);
                Assert.Empty(history.Sorts);
            }
        }

        /// <summary>Records what the facade hands the save controller, whose dialog (WinForms) cannot open here.</summary>
        private class SaveRequest : IDatFileSaveController
        {
            public object[] Args;
            public bool Save(string fileName, FieldComputerFrame[] frames, HeaderFileContent header, System.Collections.Generic.IDictionary<string, PickListDefinition> pickLists, string[] sorts)
            {
                Args = new object[] { fileName, frames, header, pickLists, sorts };
                return true;
            }
        }

        /// <summary>
        /// Saves through the facade, writes what the controller's background task writes to the file chosen in
        /// its dialog, and opens that file again.
        /// </summary>
        private static DatFileContent SaveAndReopen(DatFileContent content, string dva)
        {
            var request = new SaveRequest();
            var facade = Get<Meldemex.Core.Container.IFactory<IFieldDataFacade>>().Create(x => x.Set(content)
                .Set(Get<Ixrorio.DataViewer.Core.Dsl.Compiler.IDataViewerExpressionCompiler>()).Set<IDatFileSaveController>(request));

            Assert.True(facade.Save());
            Assert.Equal(content.DatFileName, request.Args[0]);

            var write = typeof(DatFileSaveController).GetMethod("SaveFileData", BindingFlags.NonPublic | BindingFlags.Instance);
            var written = (WriteFileResult)write.Invoke(Get<IDatFileSaveController>(), new[] { dva }.Concat(request.Args.Skip(1)).Concat(new object[] { null }).ToArray());
            Assert.Equal(WriteFileStatus.Successful, written.Status);
            return Get<IDatFileOpenController>().GetDatFileContent(dva);
        }

        [Fact]
        public void Save_writes_a_dva_that_opens_again()
        {
            using (var survey = new Survey())
            {
                var opened = SaveAndReopen(OpenDat(survey.WriteAll()), survey.At("site.dva"));
                Assert.Equal(2, opened.Frames.Length);
                Assert.Null(opened.Frames[1].FacilityPipelineId);
                Assert.True(opened.Frames[1].IsNewFacility);
                Assert.Contains(opened.Frames[0].FrameData, p => p.Field == "StructurePS" && p.Value == "-0.850");
                Assert.Equal("Description", opened.PickLists["REPAIR"].SortOrder);
                Assert.Equal(("TestPointInspection.Condition", true), (opened.PickLists["REPAIR"].DynamicPickListParent, opened.PickLists["REPAIR"].IsDynamicPickList));
                Assert.NotNull(opened.PickLists["REPAIR"].Items[0].FilterData);
                Assert.Equal("Y", opened.Header.HeaderData["Onoff_cycle_begins_with_ON"]);
                Assert.Equal(new[] { "Route", "Milepost" }, opened.Sorts);
            }
        }

        [Fact]
        public void A_reopened_dva_saved_again_keeps_one_other_item_and_one_of_each_derived_prompt()
        {
            using (var survey = new Survey())
            {
                survey.WriteAll();
                // Condition's data type VO: its pick list allows other.
                // The new test point gets an On and an Off test-point detail reading (row 1).
                var detail = new[] { "On", "Off" }.Select(c => Survey.Row((0, c), (1, "-0.900"), (3, "V"), (9, "1"), (12, "05/01/2024"), (13, "10:21:00"),
                    (21, "TestPointDetailInspection"), (22, c + "Reading"), (23, "8"), (26, "TP"), (39, "29.7"), (40, "-95.3"), (41, c + "-1")));
                var dat = survey.Write("site.dat", Survey.Dat.Select(l => l.StartsWith("Condition" + Survey.Sep) ? l.Replace(Survey.Sep + "V" + Survey.Sep, Survey.Sep + "VO" + Survey.Sep) : l).Concat(detail).ToArray());
                var dva = survey.At("site.dva");

                var reopened = SaveAndReopen(SaveAndReopen(SaveAndReopen(OpenDat(dat), dva), dva), dva);

                var condition = reopened.PickLists["COND"];
                Assert.True(condition.AllowOther);
                Assert.Equal(new[] { "GOOD", "POOR" }, condition.Items.Select(i => i.Key));
                Assert.Equal(new[] { (1, 1), (1, 0) }, reopened.Frames.Select(f =>
                    (f.FrameData.Count(p => p.Caption == "Inspection Date/Time"), f.FrameData.Count(p => p.Caption == "Repair Found Date"))));
                var derived = new[] { "On Date/Time", "Off Date/Time", "GPS Latitude", "GPS Longitude" };
                Assert.Equal(new[] { 1, 1, 1, 1 }, derived.Select(c => reopened.Frames[1].FrameData.Count(p => p.Caption == c)));
            }
        }
    }
}
