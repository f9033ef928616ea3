using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Commands;
using Meldemex.Core.Container;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Diff;
using Meldemex.Core.Eventing;
using Meldemex.Core.Helpers;
using Meldemex.Core.Localization;
using Meldemex.Core.ProxyGeneration;
using Meldemex.Core.Queries;
using Meldemex.Core.Serialization;
using Xunit;

namespace Meldemex.Core.Tests
{
    public class Rename { public string Name { get; set; } }
    public class CountNames { public string Prefix { get; set; } }

    public class RenameHandler : ICommandHandler<Rename>
    {
        public static string Last;
        public CommandResult HandleCommand(Rename command) { Last = command.Name; return new CommandResult(ValidationResult.Ok); }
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
            container.Set<IDbConnection>(x => new OpenConnection());
            new Scanner().Scan(container, s => { s.Assembly(typeof(TestRegistry).Assembly); s.WithDefaultConvention(); });
        }
    }

    public class Person : IAutoNotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public virtual string Name { get; set; }
        public void TriggerPropertyChanged(string propertyName) { PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName)); }
    }

    [DataContract]
    public class Reading
    {
        [DataMember] public string Code { get; set; }
        [DataMember] public decimal Value { get; set; }
    }

    public interface IFormat { bool CanHandle(string kind); string Name { get; } }
    public class CsvFormat : IFormat { public bool CanHandle(string kind) { return kind == "csv"; } public string Name { get { return "csv"; } } }
    public class AnyFormat : IFormat, IDefaultStrategy { public bool CanHandle(string kind) { return true; } public string Name { get { return "any"; } } }

    public class CoreJobsTests
    {
        private static readonly Lazy<IFreezableConfigContainer> Root = new Lazy<IFreezableConfigContainer>(() =>
            new AiCoreBootstrapper().Initialize(new[] { typeof(AiCoreRegistry).Assembly, typeof(CoreJobsTests).Assembly }, null, null));

        [Fact]
        public void Container_scans_assemblies_runs_modules_and_resolves_by_convention()
        {
            var container = Root.Value;
            Assert.Equal("Hello Ann", container.Get<IGreeter>().Greet("Ann"));
            Assert.IsType<RenameHandler>(container.Get<ICommandHandler<Rename>>());
            Assert.Same(container.Get<IAiEventAggregator>(), container.Get<IPublishEvents>());
        }

        [Fact]
        public void Command_executor_runs_the_handler_and_refuses_a_command_that_fails_validation()
        {
            var executor = Root.Value.Get<ICommandExecutor>();

            var ok = executor.Execute(new Rename { Name = "Pipe 7" });
            Assert.Equal(CommandStatus.Successful, ok.Status);
            Assert.Equal("Pipe 7", RenameHandler.Last);

            var refused = executor.ExecuteWithNoAutomaticTransaction(new Rename());
            Assert.Equal(CommandStatus.FailedValidation, refused.Status);
            Assert.Equal("Pipe 7", RenameHandler.Last);
        }

        [Fact]
        public void Query_executor_hands_the_query_to_its_handler_in_a_transaction()
        {
            Assert.Equal(2, Root.Value.Get<IQueryExecutor>().Execute<CountNames, int>(q => q.Prefix = "a"));
            Assert.True(OpenConnection.Committed > 0);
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
            var chooser = new StrategyChooser<IFormat>(new IFormat[] { new AnyFormat(), new CsvFormat() });
            Assert.Equal("csv", chooser.Choose(x => x.CanHandle("csv")).Name);
            Assert.Equal("any", chooser.Choose(x => x.CanHandle("xml")).Name);
        }

        [Fact]
        public void Localized_strings_fall_back_to_a_readable_caption()
        {
            var strings = Root.Value.Get<ILocalizedStrings>();
            Assert.Equal("Cod Tron 2", strings["caption_cod_tron2"]);
        }

        [Fact]
        public void Serializer_round_trips_a_data_contract()
        {
            var serializer = new ObjectSerializer();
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
        }
    }
}
