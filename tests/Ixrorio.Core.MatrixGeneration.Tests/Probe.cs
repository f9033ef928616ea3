using System;
using System.Linq;
using Ixrorio.Contracts.Domain.Matrix;
using Ixrorio.Contracts.Query.Facilities.Queries;
using Ixrorio.Contracts.Query.Facilities.Results;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.Tests;
using Meldemex.Core.Queries;
using Xunit;
using Xunit.Abstractions;
namespace Ixrorio.Core.MatrixGeneration.Tests
{
    public class Rows : IQueryHandler<GetFacilityMatrixQuery, FacilityMatrixResult>
    {
        public static GetFacilityMatrixQuery Seen;
        public FacilityMatrixResult HandleQuery(GetFacilityMatrixQuery q) { Seen = q; return new FacilityMatrixResult { Columns = q.PropertyKeys, Rows = new[] { q.PropertyKeys.Select(k => k.PropertyName == "Id" ? (object)Guid.NewGuid() : k.PropertyName == "Reading" ? (object)1.5m : "x").ToArray() } }; }
    }
    public class Probe
    {
        private readonly ITestOutputHelper o; public Probe(ITestOutputHelper o) { this.o = o; }
        void Try(string what, Action a) { try { a(); o.WriteLine("OK " + what); } catch (Exception e) { o.WriteLine("FAIL " + what); for (var x = e; x != null; x = x.InnerException) o.WriteLine("  " + x.GetType().Name + ": " + x.Message + (x.InnerException == null ? "\n" + x.StackTrace : "")); } }
        [Fact]
        public void Resolve()
        {
            var db = new ScriptedDb()
                .With("FacilityAddition", "Id,FacilityCode,Name,Module,SortOrder,IsSchedulable,IsDeleted", new object[] { Guid.NewGuid(), "TP", "Test Point", "CPDM", 1, true, false })
                .With("MetaParentAddition", "Id,Name,Parent,FacilityType,Caption,DataLevel", new object[] { Guid.NewGuid(), "TestPoint", "Facility", "TP", "Test point", "facility" })
                .With("PropertyAddition", "Id,ParentName,PropertyName,AttributeName,Value",
                    new object[] { Guid.NewGuid(), "TestPoint", "Id", "SqlDataType", "uniqueidentifier" },
                    new object[] { Guid.NewGuid(), "TestPoint", "Name", "SqlDataType", "nvarchar" },
                    new object[] { Guid.NewGuid(), "TestPoint", "Reading", "SqlDataType", "decimal" },
                    new object[] { Guid.NewGuid(), "TestPoint", "Reading", "Size", "6" },
                    new object[] { Guid.NewGuid(), "TestPoint", "Reading", "Decimals", "2" });
            var spec = new MatrixSpecification { FacilityCodes = new[] { new FacilityCode("TP") }, LayoutFacilityCodes = new FacilityCode[0] };
            var c = Host.Connect(db, x => x.Set<IQueryHandler<GetFacilityMatrixQuery, FacilityMatrixResult>, Rows>().Set<IRenderedDataContext>(spec));
            var keys = new[] { new MetaPropertyKey(new MetaParentKey("TestPoint"), "Id"), new MetaPropertyKey(new MetaParentKey("TestPoint"), "Name"), new MetaPropertyKey(new MetaParentKey("TestPoint"), "Reading") };
            IMatrixCoordinatorMatrixPropertyConfiguration config = null;
            Try("model", () => o.WriteLine(string.Join(",", c.Get<Ixrorio.Metadata.IMetaPropertyProviderModel>().GetAllProperties().Select(p => p.MetaPropertyKey + ":" + p.SqlDataType))));
            Try("config", () => { config = c.Get<IMatrixConductorMatrixPropertyConfigurationFactory>().Create(keys, new[] { new FacilityCode("TP") }); o.WriteLine(config.GetMatrixProperties().Count().ToString()); });
            IMatrix m = null;
            Try("hydrate", () => { m = c.Get<IDynaGridMatrixHydrator>().Hydrate(c.Get<IReadOnlyMatrixCoordinatorMatrixFactory>(), config, spec, new FilterData()); o.WriteLine(m.GetRows().Count() + " " + string.Join(",", Rows.Seen.PropertyKeys.Select(k => k.ToString()))); });
            foreach (var t in new[] { "Value", "Background", "Foreground", "Caption", "DecimalMask", "IsReadOnly", "DisplayValue", "MatrixDisabled", "IsMissing" })
                Try(t, () => o.WriteLine(t + "=" + m.GetRows().First()[new MatrixProperty("TestPoint", "Reading", t)]));
        }
    }
}
