using System;
using System.Linq;
using System.Reflection;
using Meldemex.Core.Container;
using Meldemex.Core.Helpers;
using Ixrorio.DataViewer.FileIO;
using Ixrorio.DataViewer.Screens.Strategies;
using Ixrorio.DataViewer.Screens.Viewer;
using Ixrorio.DataViewer.Screens.Viewer.Controllers;
using Ixrorio.DataViewer.Screens.Coordinators;
using Ixrorio.DataViewer.Core.Dsl.Compiler;
using Ixrorio.Core.Primitives;
using Xunit;
using Xunit.Abstractions;

namespace SurveyViewer.Tests
{
    public class Probe
    {
        private readonly ITestOutputHelper _out;
        public Probe(ITestOutputHelper o) { _out = o; }

        void Try(string what, Action a) { try { a(); _out.WriteLine(what + ": ok"); } catch (Exception e) { while (e.InnerException != null) e = e.InnerException; _out.WriteLine(what + ": " + e.GetType().Name + " " + e.Message + "\n" + e.StackTrace?.Split('\n').Take(8).Aggregate((x,y)=>x+"\n"+y)); } }

        [Fact]
        public void Chain()
        {
            using (var s = new Survey())
            {
                var dat = s.WriteAll();
                Try("container", () => DataViewerChain.Get<IDatFileParser>());
                Try("parse", () => { var f = DataViewerChain.Get<IDatFileParser>().ParseData(dat); _out.WriteLine(f.Frames.Length + " frames " + string.Join("|", f.Frames.Select(x => x.FacilityName + "/" + x.FacilityPipelineId + "/" + x.FrameData.Count))); });
                Try("picklists", () => { var f = DataViewerChain.Get<IDatFileParser>().ParseData(dat).Frames.ToArray(); var p = DataViewerChain.Get<IPickListDictionaryBuilder>().ReadPickLists(dat, f); _out.WriteLine(string.Join("|", p.Select(x => x.Key + ":" + x.Value.ReadStyle + ":" + x.Value.DynamicPickListParent + ":" + x.Value.Items.Length))); });
                Try("sorts", () => _out.WriteLine(string.Join("|", DataViewerChain.Get<IDatSortItemsLoader>().Load(dat))));
                Try("header", () => { var h = DataViewerChain.Get<IHeaderFileLoader>().Load(dat); _out.WriteLine(string.Join("|", h.HeaderData.Select(x => x.Key + "=" + x.Value)) + " " + h.HeaderFileName); });
                Try("chooser", () => _out.WriteLine(DataViewerChain.Get<IStrategyChooser<IFileLoadingStrategy>>().Choose(x => x.CanHandle(dat)).GetType().Name));
                Try("opencontroller", () => DataViewerChain.Get<IDatFileOpenController>());
                Try("facade", () =>
                {
                    var p = DataViewerChain.Get<IDatFileParser>().ParseData(dat).Frames.ToArray();
                    var content = new DatFileContent { DatFileName = "site.dat", DatFilePath = dat, Frames = p,
                        PickLists = DataViewerChain.Get<IPickListDictionaryBuilder>().ReadPickLists(dat, p), Sorts = DataViewerChain.Get<IDatSortItemsLoader>().Load(dat),
                        Header = DataViewerChain.Get<IHeaderFileLoader>().Load(dat) };
                    var facade = DataViewerChain.Get<IFactory<IFieldDataFacade>>().Create(x => x.Set(content).Set(DataViewerChain.Get<IDataViewerExpressionCompiler>()));
                    _out.WriteLine("types " + string.Join(",", facade.FacilityTypes.Select(t => t.FacilityCode.Token + ":" + t.FacilityName)) + " read " + facade.HasReadingRecords + " maint " + facade.HasMaintenanceRecords);
                    foreach (var vrt in new[] { ViewRecordType.Readings, ViewRecordType.Maintenance })
                    {
                        var ctx = new DataFileContext { FacilityCode = facade.DefaultFacilityCode, Page = 1, ViewRecordType = vrt };
                        var cols = facade.GetColumns(ctx);
                        _out.WriteLine(vrt + " cols " + string.Join(",", cols.Select(c => c.ToString())));
                        var coord = DataViewerChain.Get<IFactory<IDataViewerMatrixCoordinator>>().Create(x => x.Set<DataFileContext>(ctx).Set<IFieldDataFacade>(facade));
                        _out.WriteLine(vrt + " coord cols " + string.Join(",", coord.GetColumns().Select(c => c.ToString())));
                        var rows = coord.GetRows().ToArray();
                        _out.WriteLine(vrt + " rows " + rows.Length);
                        foreach (var r in rows) _out.WriteLine("  " + string.Join(",", coord.GetColumns().Select(c => r.Row[c])));
                    }
                });
            }
        }
    }
}
