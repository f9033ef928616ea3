using System;
using System.IO;
using System.Linq;
using Meldemex.Core.Container;
using Meldemex.Core.Helpers;
using Ixrorio.DataViewer.FileIO;
using Ixrorio.DataViewer.Screens.Strategies;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Screens.Viewer.Import;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Menu.Builders;
using Ixrorio.Core.Serialization;
using Ixrorio.Contracts.Domain.FieldComputer;
using Xunit;
using Xunit.Abstractions;

namespace SurveyViewer.Tests
{
    public class Probe2
    {
        private readonly ITestOutputHelper _out;
        public Probe2(ITestOutputHelper o) { _out = o; }
        void Try(string what, Action a) { try { a(); _out.WriteLine(what + ": ok"); } catch (Exception e) { while (e.InnerException != null) e = e.InnerException; _out.WriteLine(what + ": " + e.GetType().Name + " " + e.Message + "\n" + e.StackTrace?.Split('\n').Take(8).Aggregate((x,y)=>x+"\n"+y)); } }

        [Fact]
        public void B()
        {
            using (var s = new Survey())
            {
                var dat = s.WriteAll();
                var prevFrames = DataViewerChain.Get<IDatFileParser>().ParseData(dat).Frames.ToArray();
                File.WriteAllText(s.At("site.hist"), DataViewerChain.Get<INewtonsoftObjectSerializer>().Serialize(typeof(FieldComputerFrame[]), prevFrames));
                var content = DataViewerChain.OpenDat(dat);
                var facade = DataViewerChain.Facade(content);
                var ctx = new DataFileContext { FacilityCode = facade.DefaultFacilityCode, Page = 1, ViewRecordType = ViewRecordType.Readings };
                Try("grid", () => { var g = DataViewerChain.Get<IFactory<IGridCollaborator>>().Create(x => x.Set<IFieldDataFacade>(facade).Set(ctx)); _out.WriteLine(g.MatrixRows.Count + " rows; warnings " + string.Join(",", g.MatrixRows.Select(r => r.Row["Warnings"] == null ? "-" : string.Join("+", (System.Collections.IEnumerable)r.Row["Warnings"] as System.Collections.Generic.IEnumerable<object> ?? new object[0])))); });
                Try("history", () => { var h = DataViewerChain.Get<IFactory<IDataViewerHistoryMatrixCoordinator>>().Create(x => x.Set<IFieldDataFacade>(facade).Set(ctx)); var rows = h.GetRows().ToArray(); _out.WriteLine(rows.Length + " hist rows " + facade.HasHistoryRecords); });
                Try("histvm", () => { var h = DataViewerChain.Get<IFactory<DataHistoryFileViewModel>>().Create(x => x.Set<IFieldDataFacade>(facade).Set(ctx)); });
                Try("menu", () => { var m = DataViewerChain.Get<IMenuBuilder>(); _out.WriteLine(string.Join(",", m.GetMenuItems().Select(x => x.DisplayName + "[" + string.Join(";", x.Items.Select(y => y.DisplayName)) + "]"))); });
                Try("select", () => { Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory; var vm = DataViewerChain.Get<SelectDatFileViewModel>(); vm.OnInitialize(); _out.WriteLine("files " + vm.FileList.Count + " err " + vm.HasError); });
                Try("save", () => DataViewerChain.Get<Ixrorio.DataViewer.Screens.Viewer.Controllers.IDatFileSaveController>());
                Try("about", () => DataViewerChain.Get<Ixrorio.DataViewer.Screens.Help.AboutViewModel>());
                Try("root", () => DataViewerChain.Get<Ixrorio.DataViewer.RootViewModel>());
                Try("exc", () => _out.WriteLine(DataViewerChain.Get<Meldemex.Ui.Core.ExceptionReporting.ExceptionViewModel>().DisplayName));
            }
        }
    }
}
