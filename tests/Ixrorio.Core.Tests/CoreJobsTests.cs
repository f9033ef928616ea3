using Meldemex.Core.Tests;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Meldemex.Core;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Commands;
using Meldemex.Core.Container;
using Meldemex.Core.Data;
using Meldemex.Core.Primitives;
using Meldemex.Core.Cryptography;
using Ixrorio.Core.Bootstrapping;
using Ixrorio.Core.Cache;
using Ixrorio.Core.Commands;
using Ixrorio.Core.Data;
using Ixrorio.Core.DataContext;
using Ixrorio.Core.Excel;
using Ixrorio.Core.IO;
using Ixrorio.Core.Matrix;
using Ixrorio.Core.Notifications;
using Ixrorio.Core.PickLists;
using Ixrorio.Core.Primitives;
using Ixrorio.Core.Query;
using Ixrorio.Core.Scope;
using Ixrorio.Core.Services;
using Ixrorio.Core.StringTemplate;
using Xunit;

namespace Ixrorio.Core.Tests
{
    public class RenamePipe { public string Name { get; set; } }
    public class CountPipes { public string Prefix { get; set; } }

    public class RenamePipeHandler : IUniversalCommandHandler<RenamePipe, UniversalCommandResult>
    {
        public static string Last;

        public UniversalCommandResult HandleCommand(RenamePipe command)
        {
            Last = command.Name;
            return new UniversalCommandResult { Status = string.IsNullOrEmpty(command.Name) ? CommandStatus.Error : CommandStatus.Successful };
        }
    }

    public interface IPipeTally { }
    public class PipeTally : IPipeTally { }

    public class SurveyAreaInitializer : IMetaContextInitializer
    {
        public CacheKey CacheKey => CacheKey.MetaFacilities;
        public void Initialize(IObjectContext context) { context.Set("North"); }
    }

    public class CountPipesHandler : IUniversalQueryHandler<CountPipes, int>
    {
        public int HandleQuery(CountPipes query) { return new[] { "P-1", "P-2", "R-1" }.Count(x => x.StartsWith(query.Prefix)); }
    }

    public class MatrixErrors : IMatrixOnErrorListener
    {
        public MatrixProperty Last;
        public void OnError(Exception exception, MatrixProperty mp, MatrixRowKey rowKey) { Last = mp; }
    }

    /// <summary>Registers the test handlers and the counting connection, as a part's registry does.</summary>
    public class TestRegistry : IImmutableContainerModule
    {
        public void Configure(IConfigContainer container) { ConfigureImmutables(container); }

        public void ConfigureImmutables(IConfigContainer container)
        {
            container.Set<IUniversalCommandHandler<RenamePipe, UniversalCommandResult>, RenamePipeHandler>();
            container.Set<IUniversalQueryHandler<CountPipes, int>, CountPipesHandler>();
            container.Set<IDbConnection>(x => new OpenConnection());
            container.Set<IPipeTally, PipeTally>(CacheKey.MetaFacilities);
            container.Set<IMetaContextInitializer, SurveyAreaInitializer>();
        }
    }

    public class CoreJobsTests
    {
        internal static readonly Lazy<IFreezableConfigContainer> Root = new Lazy<IFreezableConfigContainer>(() =>
            new AiCoreBootstrapper().Initialize(new[] { typeof(AiCoreRegistry).Assembly, typeof(CoreRegistry).Assembly, typeof(CoreJobsTests).Assembly }, null, null));

        [Fact]
        public void Command_executor_commits_a_successful_command_and_rolls_back_a_failed_one()
        {
            var executor = Root.Value.Get<IUniversalCommandExecutor>();
            int committed = OpenConnection.Committed, rolledBack = OpenConnection.RolledBack;

            var ok = executor.Execute<RenamePipe, UniversalCommandResult>(c => c.Name = "Line 7");
            Assert.Equal(CommandStatus.Successful, ok.Status);
            Assert.Equal("Line 7", RenamePipeHandler.Last);
            Assert.Equal(committed + 1, OpenConnection.Committed);

            var failed = executor.Execute<RenamePipe, UniversalCommandResult>(new RenamePipe());
            Assert.Equal(CommandStatus.Error, failed.Status);
            Assert.Equal(rolledBack + 1, OpenConnection.RolledBack);
            Assert.Equal(committed + 1, OpenConnection.Committed);

            var error = Assert.Throws<InvalidOperationException>(() => executor.ExecuteWithNoAutomaticTransaction<CountPipes, UniversalCommandResult>(new CountPipes()));
            Assert.Contains(typeof(CountPipes).FullName, error.Message);
        }

        [Fact]
        public void Query_executor_hands_the_query_to_its_registered_handler()
        {
            var executor = Root.Value.Get<IUniversalQueryExecutor>();
            Assert.Equal(2, executor.ExecuteWithNoAutomaticTransaction<CountPipes, int>(q => q.Prefix = "P-"));
        }

        [Fact]
        public void Meta_context_cache_keeps_one_initialized_context_per_client_and_key_until_the_key_or_one_it_depends_on_expires()
        {
            var client = Root.Value.CreateChildContainer();
            var tally = client.Get<IPipeTally>();
            Assert.Same(tally, client.Get<IPipeTally>());
            Assert.NotSame(tally, Root.Value.CreateChildContainer().Get<IPipeTally>());

            var cache = client.Get<IMetaContextProvider>();
            Assert.Equal("North", cache.GetMetaContext(CacheKey.MetaFacilities).Get<string>());
            cache.ExpireMetaContext(CacheKey.MetaScheduling);
            Assert.Same(tally, client.Get<IPipeTally>());
            cache.ExpireMetaContext(CacheKey.MetaProperties);
            Assert.NotSame(tally, client.Get<IPipeTally>());
        }

        [Fact]
        public void Connection_settings_file_is_written_and_read_back_with_the_protected_connection_string_decrypted()
        {
            var file = Path.Combine(Directory.GetCurrentDirectory(), Root.Value.Get<IIxrorioConnectionSetting>().File);
            // The file is laid down beforehand (by the installer or the upgrade); the writer only overwrites it.
            File.WriteAllText(file, "<DbConnections />");
            var protectedData = Root.Value.Get<IAiProtectedData>();
            Guid north = Guid.NewGuid(), south = Guid.NewGuid();
            try
            {
                Root.Value.Get<IDbConnectionsReaderAndWriter>().Write(new DbConnections { Items = new[]
                {
                    new DbConnectionsItem { Name = "North", UniqueId = north.ToString(), Primary = "Data Source=north;Initial Catalog=Pipes" },
                    new DbConnectionsItem { Name = "South", UniqueId = south.ToString(), Selected = true,
                        Primary = protectedData.Protect("Data Source=south;Initial Catalog=Pipes", DataProtectionScope.LocalMachine) }
                } });

                var resolver = Root.Value.Get<IConnectionFromConfigResolver>();
                var active = resolver.GetActiveConnectionFromConfigFile();
                Assert.Equal("South", active.Name);
                Assert.Equal("Data Source=south;Initial Catalog=Pipes", new ConnectionSettingsFromConfig(active, protectedData).ConnectionString);
                var plain = new ConnectionSettingsFromConfig(resolver.GetConnectionsFromConfigFile()[0], protectedData);
                Assert.Equal("Data Source=north;Initial Catalog=Pipes", plain.ConnectionString);
                Assert.Equal("North", resolver.GetConnectionConfigUsing(plain).Name);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Connection_settings_file_without_entries_has_no_active_connection()
        {
            var file = Path.Combine(Directory.GetCurrentDirectory(), Root.Value.Get<IIxrorioConnectionSetting>().File);
            File.WriteAllText(file, "<DbConnections />");
            try
            {
                Assert.Null(Root.Value.Get<IConnectionFromConfigResolver>().GetActiveConnectionFromConfigFile());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void Path_locator_finds_a_file_as_given_or_by_name_under_a_folder_of_the_working_directory()
        {
            var folder = Guid.NewGuid().ToString("N");
            var path = Path.Combine(Directory.GetCurrentDirectory(), folder, "License.TXT");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "terms");
            try
            {
                var locator = Root.Value.Get<IPathLocator>();
                Assert.Equal(path, locator.FindPath("license.txt", folder));
                Assert.Equal(path, locator.FindPath(Path.Combine(folder, "License.TXT")));
                Assert.Throws<FileNotFoundException>(() => locator.FindPath("missing-" + folder + ".txt", folder));
            }
            finally
            {
                Directory.Delete(Path.GetDirectoryName(path), true);
            }
        }

        [Fact]
        public void Template_loader_reads_the_group_beside_the_type_and_fills_the_named_or_default_template()
        {
            var loader = Root.Value.Get<IStringTemplateResourceLoader>();
            var line = loader.LoadTemplate(typeof(CoreJobsTests));
            line.SetAttribute("code", "TP-1");
            line.SetAttribute("potential", "-0.85");
            Assert.Equal("TP-1 reads -0.85 V", line.ToString());

            var heading = loader.LoadTemplate(typeof(CoreJobsTests), "heading");
            heading.SetAttribute("area", "North");
            Assert.Equal("Readings of North", heading.ToString());

            Assert.Throws<IxrorioException>(() => loader.LoadTemplate(typeof(TestRegistry)));
        }

        [Fact]
        public void Status_writer_formats_for_registered_callbacks_only_until_unregistered()
        {
            var writer = Root.Value.Get<IConfigurableStatusWriter>();
            var seen = new List<string>();
            Action<string> callback = seen.Add;
            var registration = writer.RegisterStatusCallback(callback);

            writer.Write("Read {0} of {1}", 3, 10);
            writer.UnregisterStatusCallback(registration);
            writer.Write("not seen");

            Assert.Equal(new[] { "Read 3 of 10" }, seen);
        }

        [Fact]
        public void Expression_scope_carries_the_context_medium_and_selected_facility()
        {
            var factory = Root.Value.Get<IPropertyTemplateContextExpressionScopeFactory>();
            var scope = factory.Build(PropertyTemplateContext.System, new[] { new FacilityCode("TP"), new FacilityCode("RT") }, OutputMedium.Screen);

            Assert.Equal(PropertyTemplateContext.System, scope.Get<PropertyTemplateContext>());
            Assert.Equal(OutputMedium.Screen, scope.Get<OutputMedium>());
            Assert.Equal(new FacilityCode("TP"), scope.Get<FacilityCode>());
            Assert.Equal(2, scope.Get<IEnumerable<FacilityCode>>().Count());
        }

        [Fact]
        public void Caching_scope_gets_all_facility_codes_from_its_scope_though_it_holds_the_selected_one()
        {
            var scope = new CachingExpressionScope(Root.Value.CreateChildContainer(x => x.Set(new FacilityCode("RT"))), new[] { new FacilityCode("TP") }, Type.EmptyTypes);

            Assert.Equal(new FacilityCode("TP"), scope.Get<FacilityCode>());
            Assert.Equal(new object[] { new FacilityCode("RT") }, scope.GetAll(typeof(FacilityCode)));
        }

        [Fact]
        public void Excel_service_writes_a_table_to_xlsx_and_reads_it_back_as_text()
        {
            var service = Root.Value.Get<IExcelFileService>();
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xlsx");
            var table = new DataTable();
            table.Columns.Add("Code", typeof(string));
            table.Columns.Add("Potential", typeof(decimal));
            table.Rows.Add("TP-1", -0.85m);
            table.Rows.Add("TP-2", -1.1m);
            try
            {
                Assert.True(service.SupportsFormat(path));
                service.Write(path, FileFormat.Excel, table);

                Assert.True(service.IsColumnStructureValid(path));
                var read = service.Read(path, FileFormat.Excel, new[] { "Potential" });
                Assert.Equal(new[] { "Potential" }, read.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
                Assert.Equal(new[] { "-0.85", "-1.1" }, read.Rows.Cast<DataRow>().Select(r => (string)r[0]));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Excel_service_reads_csv_and_refuses_repeated_or_blank_headers()
        {
            var service = Root.Value.Get<IExcelFileService>();
            var good = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            var bad = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            File.WriteAllText(good, "Code,Note\r\nTP-1,\"near road, north\"\r\nTP-2,ok\r\n");
            File.WriteAllText(bad, "Code,Code,\r\n1,2,3\r\n");
            try
            {
                var read = service.Read(good, FileFormat.CSV);
                Assert.Equal(2, read.Rows.Count);
                Assert.Equal("near road, north", read.Rows[0]["Note"]);
                Assert.Equal(new[] { "Code", "Note" }, service.ReadColumnStructure(good, FileFormat.CSV).Columns.Cast<DataColumn>().Select(c => c.ColumnName));

                Assert.False(service.IsColumnStructureValid(bad));
                Assert.Throws<IxrorioException>(() => service.ReadColumnStructure(bad, FileFormat.CSV));
                Assert.False(service.SupportsFormat("survey.sdl"));
            }
            finally
            {
                File.Delete(good);
                File.Delete(bad);
            }
        }

        [Fact]
        public void Xml_file_service_round_trips_records()
        {
            var service = new XmlFileService();
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            var table = new DataTable();
            table.Columns.Add("Code");
            table.Columns.Add("Reading");
            table.Rows.Add("TP-1", "-0.9");
            try
            {
                service.Write(path, table);
                var read = service.Read(path);
                Assert.Equal("TP-1", read.Rows[0]["Code"]);
                Assert.Equal("-0.9", read.Rows[0]["Reading"]);
                Assert.True(service.SupportsFormat(FileFormat.FromFileName(path)));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Matrix_stores_converted_values_by_row_and_computes_output_expressions()
        {
            var code = new MatrixProperty("Facility", "Code", "Value");
            var length = new MatrixProperty("Facility", "Length", "Value");
            var label = new MatrixProperty("Facility", "Label", "Value");
            var configuration = new BasicMatrixPropertyConfiguration(new[]
            {
                new MatrixPropertyDefinition(code, typeof(string)),
                new MatrixPropertyDefinition(length, typeof(decimal)),
                new MatrixPropertyDefinition(label, typeof(string), s => s.GetRawValue(code) + " (" + s.GetRawValue(length) + " m)")
            });
            var matrix = new Matrix.Matrix(configuration, new MatrixValueConverter(configuration), new MatrixRowStateValueFactory());
            var id = IdPair.NewTransient();
            var rowKey = new MatrixRowKey(new[] { new MatrixOwnerKey("Facility", id) });

            matrix.CreateRow(rowKey);
            matrix.Set(rowKey, code, "TP-1", false, null, null);
            matrix.Set(rowKey, length, "12.5", false, null, null);

            Assert.Equal(12.5m, matrix.Get(rowKey, length));
            Assert.Equal("TP-1", matrix.Get(id, code));
            Assert.Equal("TP-1 (12.5 m)", matrix.Get(rowKey, label));
            Assert.Single(matrix.GetRows());

            var otherKey = new MatrixRowKey(new[] { new MatrixOwnerKey("Facility", IdPair.NewTransient()) });
            var other = matrix.CreateRow(otherKey);
            Assert.Same(other, matrix.Get(rowKey, s => s.GetRow(otherKey)));

            var errors = new MatrixErrors();
            Assert.Null(((dynamic)new MatrixDynamicRow(matrix.GetRow(rowKey), errors)).Pipe.Code.Value);
            Assert.Equal(new MatrixProperty("Pipe", "Code", "Value"), errors.Last);
            Assert.Throws<IxrorioException>(() => ((dynamic)new MatrixDynamicRow(matrix.GetRow(rowKey))).Pipe.Code.Value);
        }
    }
}
