using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Commands;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Data;
using Meldemex.Core.Diff;
using Meldemex.Core.Eventing;
using Meldemex.Core.Extensions;
using Meldemex.Core.Helpers;
using Meldemex.Core.Localization;
using Meldemex.Core.ProxyGeneration;
using Meldemex.Core.Queries;
using Meldemex.Core.Serialization;
using Ixrorio.Metadata.Tests;
using Xunit;
using IContainer = Meldemex.Core.Container.IContainer;

namespace Meldemex.Core.Tests
{
    public class Rename { public string Name { get; set; } }
    public class CountNames { public string Prefix { get; set; } }

    /// <summary>Builds the update it would send, through the command factory of the transaction it runs in.</summary>
    public class RenameHandler : ICommandHandler<Rename>
    {
        private readonly IDbCommandFactory _commands;
        public RenameHandler(IDbCommandFactory commands) { _commands = commands; }

        public CommandResult HandleCommand(Rename command)
        {
            var sent = _commands.CreateNew();
            sent.CommandText = "update dbo.Facility set Name = @Name";
            sent.Where(new { command.Name }).ExecuteNonQuery();
            return new CommandResult(ValidationResult.Ok);
        }
    }

    public class RenameValidation : IValidation<Rename>
    {
        public ValidationResult Validate(Rename command)
        {
            return string.IsNullOrEmpty(command.Name) ? new ValidationResult(new ValidationException("Name is required")) : ValidationResult.Ok;
        }
    }

    public class CountNamesHandler : IQueryHandler<CountNames, int>
    {
        public int HandleQuery(CountNames query) { return new[] { "ab", "ac", "b" }.Count(x => x.StartsWith(query.Prefix)); }
    }

    public class StopCounting { }

    /// <summary>Stops on purpose, handing back what it counted so far.</summary>
    public class StopCountingHandler : IQueryHandler<StopCounting, int>
    {
        public int HandleQuery(StopCounting query) { throw new AiQueryCanceledException { Result = 1 }; }
    }

    public interface IGreeter { string Greet(string name); }
    public class Greeter : IGreeter { public string Greet(string name) { return "Hello " + name; } }

    /// <summary>Registers the test handlers, as a part's registry does.</summary>
    public class TestRegistry : IImmutableContainerModule
    {
        public void Configure(IConfigContainer container) { ConfigureImmutables(container); }

        public void ConfigureImmutables(IConfigContainer container)
        {
            container.Set<ICommandHandler<Rename>, RenameHandler>();
            container.Set<IValidation<Rename>, RenameValidation>();
            container.Set<IQueryHandler<CountNames, int>, CountNamesHandler>();
            container.Set<IQueryHandler<StopCounting, int>, StopCountingHandler>();
            container.Set<IDbConnection>(x => new OpenConnection());
            container.Set<ILocalizedStringsResourceManagerProvider, Strings>();
            new Scanner().Scan(container, s => { s.Assembly(typeof(TestRegistry).Assembly); s.WithDefaultConvention(); s.AddAllTypesOf<IFormat>(); });
        }
    }

    /// <summary>The texts of Strings.resx, as a program's resource manager provider hands them in.</summary>
    public class Strings : ILocalizedStringsResourceManagerProvider
    {
        public ResourceManager GetResourceManager() { return new ResourceManager(typeof(Strings).FullName, typeof(Strings).Assembly); }
    }

    public class Person : IAutoNotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public virtual string Name { get; set; }
        public void TriggerPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
    }

    public class Probe { public object Reading { get; set; } }
    public class Cells { public string Code { get; set; } public string this[int column] { get { return Code; } } }

    [DataContract]
    public class Reading
    {
        [DataMember] public string Code { get; set; }
        [DataMember] public decimal Value { get; set; }
    }

    public interface IFormat { bool CanHandle(string kind); string Name { get; } }
    public class CsvFormat : IFormat { public bool CanHandle(string kind) { return kind == "csv"; } public string Name { get { return "csv"; } } }
    public class AnyFormat : IFormat, IDefaultStrategy { public bool CanHandle(string kind) { return true; } public string Name { get { return "any"; } } }

    /// <summary>001's bootstrapper over 001 and the test assembly, frozen, and a child container: as the DataViewer joins it.</summary>
    public static class CoreContainer
    {
        public static readonly Lazy<IContainer> Root = new Lazy<IContainer>(() =>
            new AiCoreBootstrapper().Initialize(new[] { typeof(AiCoreRegistry).Assembly, typeof(CoreJobsTests).Assembly }, c => { }, null)
                .FreezeInstance().CreateChildContainer());
    }

    public class CoreJobsTests
    {
        private static readonly Lazy<IContainer> Root = CoreContainer.Root;

        /// <summary>A container over its own connection, as a caller binds one.</summary>
        private static IContainer Over(IDbConnection connection) { return Root.Value.CreateChildContainer(c => c.Set<IDbConnection>(connection)); }

        [Fact]
        public void Container_scans_assemblies_runs_modules_and_resolves_by_convention()
        {
            var container = Root.Value;
            Assert.Equal("Hello Ann", container.Get<IGreeter>().Greet("Ann"));
            Assert.IsType<CountNamesHandler>(container.Get<IQueryHandler<CountNames, int>>());
            Assert.Same(container.Get<IAiEventAggregator>(), container.Get<IPublishEvents>());

            // With no assembly named, the scan reads the assembly that calls it.
            var scanned = new ImmutableContainer(container.Get<Meldemex.Core.Reflection.IFastTypeReflector>());
            new Scanner().Scan(scanned, s => s.WithDefaultConvention());
            Assert.Equal("Hello Ann", scanned.Get<IGreeter>().Greet("Ann"));
        }

        [Fact]
        public void Command_executor_sends_the_command_in_a_committed_transaction_and_rolls_back_a_command_that_fails_validation()
        {
            var db = new ScriptedDb();
            Assert.Equal(CommandStatus.Successful, Over(db).Get<ICommandExecutor>().Execute(new Rename { Name = "Pipe 7" }).Status);
            var sent = db.Last("update dbo.Facility");
            Assert.Equal("Pipe 7", ((SqlParameter)sent.Parameters["Name"]).Value);
            Assert.Equal(3600, sent.CommandTimeout);
            Assert.Equal(1, ((OpenConnection)sent.Transaction.Connection).Commits);

            var connection = new OpenConnection();
            Assert.Equal(CommandStatus.FailedValidation, Over(connection).Get<ICommandExecutor>().Execute(new Rename()).Status);
            Assert.Equal(1, connection.Rollbacks);
            Assert.Equal(0, connection.Commits);
        }

        [Fact]
        public void Query_executor_hands_the_query_to_its_handler_in_a_transaction()
        {
            var connection = new OpenConnection();
            Assert.Equal(2, Over(connection).Get<IQueryExecutor>().Execute<CountNames, int>(q => q.Prefix = "a"));
            Assert.Equal(1, connection.Commits);
        }

        [Fact]
        public void Query_executor_rolls_back_a_query_its_handler_cancels_and_returns_the_cancel_result()
        {
            var connection = new OpenConnection();
            Assert.Equal(1, Over(connection).Get<IQueryExecutor>().Execute<StopCounting, int>(q => { }));
            Assert.Equal(1, connection.Rollbacks);
        }

        [Fact]
        public void Event_aggregator_delivers_to_subscribers_of_the_type()
        {
            var aggregator = Root.Value.Get<IAiEventAggregator>();
            string got = null;
            Action<string> callback = s => got = s;
            aggregator.Subscribe(callback);
            aggregator.Publish(42);
            Assert.Null(got);
            aggregator.Publish("saved");
            Assert.Equal("saved", got);
            // The aggregator holds its subscribers weakly.
            GC.KeepAlive(callback);
        }

        [Fact]
        public void Auto_notify_proxy_raises_property_changed()
        {
            var person = Root.Value.Get<IProxyCreator>().Create<Person>();
            string changed = null;
            person.PropertyChanged += (s, e) => changed = e.PropertyName;
            person.Name = "Ann";
            Assert.Equal("Name", changed);
        }

        [Fact]
        public void Strategy_chooser_prefers_a_specific_strategy_and_falls_back_to_the_default()
        {
            var chooser = Root.Value.Get<IStrategyChooser<IFormat>>();
            Assert.Equal("csv", chooser.Choose(x => x.CanHandle("csv")).Name);
            Assert.Equal("any", chooser.Choose(x => x.CanHandle("xml")).Name);
        }

        [Fact]
        public void Localized_strings_read_the_registered_resource_and_fall_back_to_a_readable_caption()
        {
            var strings = Root.Value.Get<ILocalizedStrings>();
            Assert.Equal("Pipe-to-soil potential (mV)", strings["caption_pipe_to_soil"]);
            Assert.Equal("Cod Tron 2", strings["caption_cod_tron2"]);
        }

        [Fact]
        public void Serializer_round_trips_a_data_contract()
        {
            var serializer = Root.Value.Get<IObjectSerializer>();
            var copy = serializer.Deserialize<Reading>(serializer.Serialize(new Reading { Code = "CP1", Value = -0.85m }));
            Assert.Equal("CP1", copy.Code);
            Assert.Equal(-0.85m, copy.Value);
        }

        [Fact]
        public void Object_comparer_reports_the_differing_property()
        {
            var result = new ObjectComparer(Root.Value.Get<Meldemex.Core.Reflection.IFastTypeReflector>()).Compare(new Reading { Code = "CP1", Value = 1 }, new Reading { Code = "CP1", Value = 2 });
            Assert.False(result.AreEquivalent);
            Assert.Equal(new[] { "Value" }, result.PropertyComparisons.Where(x => !x.AreEquivalent).Select(x => x.Path).ToArray());

            // A nested object is looked into only when deep is asked for.
            var comparer = new ObjectComparer(Root.Value.Get<Meldemex.Core.Reflection.IFastTypeReflector>());
            Probe first = new Probe { Reading = new Reading { Code = "CP1" } }, second = new Probe { Reading = new Reading { Code = "CP2" } };
            Assert.Equal(new[] { "Reading" }, comparer.Compare(first, second).PropertyComparisons.Where(x => !x.AreEquivalent).Select(x => x.Path).ToArray());
            Assert.Equal(new[] { "Reading", "Reading.Code" }, comparer.Compare(first, second, true).PropertyComparisons.Where(x => !x.AreEquivalent).Select(x => x.Path).ToArray());
            // An indexer is not a property to compare.
            Assert.Equal(new[] { "Code" }, comparer.Compare(new Cells { Code = "CP1" }, new Cells { Code = "CP2" }).PropertyComparisons.Where(x => !x.AreEquivalent).Select(x => x.Path).ToArray());
        }

        [Fact]
        public void Object_comparer_tells_a_number_from_text_in_an_object_property()
        {
            var result = new ObjectComparer(Root.Value.Get<Meldemex.Core.Reflection.IFastTypeReflector>()).Compare(new Probe { Reading = 5 }, new Probe { Reading = "5" });
            Assert.False(result.AreEquivalent);
        }
    }
}
