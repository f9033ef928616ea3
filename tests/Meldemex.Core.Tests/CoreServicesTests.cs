using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using log4net.Appender;
using log4net.Core;
using Meldemex.Core.Assemblies;
using Meldemex.Core.Collections;
using Meldemex.Core.Container;
using Meldemex.Core.Logging;
using Meldemex.Core.ProxyGeneration;
using Meldemex.Core.Reflection;
using Xunit;

namespace Meldemex.Core.Tests.Imports
{
    /// <summary>A second type of the name, so that name is not a single well-known type.</summary>
    public class Reading { }
}

namespace Meldemex.Core.Tests
{
    [TrackDirtyDataByDefault]
    public class Meter : IAutoTrackDirtyData, IAutoDataErrorInfo
    {
        public virtual string Code { get; set; }
        public virtual decimal Potential { get; set; }
    }

    /// <summary>Counts the runs of the mutable initializers, which each connection container runs.</summary>
    public class ConnectionInitializer : IMutableContainerModuleInitializer
    {
        public static int Runs;
        public void InitializeMutables() { Interlocked.Increment(ref Runs); }
        public Task InitializeMutablesAsync() { return Task.Run(() => InitializeMutables()); }
        public void Initialize() { InitializeMutables(); }
        public Task InitializeAsync() { return InitializeMutablesAsync(); }
    }

    public class CoreServicesTests
    {
        [Fact]
        public void Proxy_is_dirty_against_the_last_clean_and_reports_the_first_failing_rule_of_a_property()
        {
            var meter = CoreContainer.Root.Value.Get<IProxyCreator>().Create<Meter>();
            var tracker = (ITrackDirtyData)meter;
            meter.Code = "CP1";
            Assert.True(tracker.IsDirty());
            tracker.Clean();
            Assert.False(tracker.IsDirty());
            meter.Potential = -0.5m;
            Assert.True(tracker.IsDirty());
            Assert.Equal(0m, meter.GetOriginalValue("Potential"));

            var validator = new PropertyValidator<Meter>(meter);
            validator.AddValidation(x => x.Potential, v => v <= 0, v => "positive");
            validator.AddValidation(x => x.Potential, v => v <= -0.85m, v => v + " V is not protected");
            Assert.Equal("-0.5 V is not protected", ((IDataErrorInfo)meter)["Potential"]);
            Assert.Equal(new[] { "-0.5 V is not protected" }, validator.GetErrors());
            meter.Potential = -0.9m;
            Assert.True(validator.IsValid());
        }

        [Fact]
        public void Caches_build_a_value_once_per_key_and_tell_an_expired_entry_from_a_fresh_one()
        {
            var cache = new Cache<string, int>();
            cache.Update("CP1", 7);
            Assert.True(cache.IsFresh("CP1"));
            cache.Expire("CP1");
            Assert.False(cache.IsFresh("CP1"));
            Assert.Equal(7, cache.Get("CP1"));
            Assert.False(cache.IsFresh("CP2"));

            var built = 0;
            var keyed = new TwoKeyCache<string, int, string>();
            Assert.Equal("CP1/2", keyed.GetOrAdd("CP1", 2, (a, b) => { built++; return a + "/" + b; }));
            Assert.Equal("CP1/2", keyed.GetOrAdd("CP1", 2, (a, b) => { built++; return "again"; }));
            Assert.Equal(1, built);
        }

        [Fact]
        public void String_tables_are_equal_only_with_the_same_columns_and_cells()
        {
            var table = new StringTable { { 0, new StringRow { { "Code", "CP1" } } } };
            table.ColumnNames.Add("Code");
            var same = new StringTable { { 0, new StringRow { { "Code", "CP1" } } } };
            same.ColumnNames.Add("Code");
            var other = new StringTable { { 0, new StringRow { { "Code", "CP2" } } } };
            other.ColumnNames.Add("Code");
            Assert.True(table == same);
            Assert.False(table == other);
        }

        [Fact]
        public void Well_known_types_are_found_by_name_in_the_bootstrapped_assemblies_only_when_the_name_is_single()
        {
            var types = CoreContainer.Root.Value.Get<IWellKnownTypeResolver>();
            Assert.Equal(typeof(Meter), types.GetTypeByName("Meter"));
            Assert.Equal(typeof(AiCoreRegistry), types.GetTypeByName("AiCoreRegistry"));
            Assert.False(types.MatchesSingleTypeByName("Reading"));
            Assert.Throws<AiException>(() => types.GetTypeByName("Reading"));
            Assert.Throws<AiException>(() => types.GetTypeByName("Nothing"));
        }

        [Fact]
        public void Fast_type_reflector_activates_a_value_type()
        {
            Assert.Equal(7m, CoreContainer.Root.Value.Get<IFastTypeReflector>().Activate<decimal>(7));
        }

        [Fact]
        public void Analytic_log_writes_at_the_analytic_level_when_the_logger_lets_it_through()
        {
            var log = AnalyticLogManager.GetLogger(typeof(CoreServicesTests));
            var logger = (log4net.Repository.Hierarchy.Logger)log.Logger;
            var appender = new MemoryAppender();
            logger.AddAppender(appender);
            logger.Repository.Configured = true;

            logger.Level = Level.All;
            log.AnalyticFormat("opened {0}", "CP1");
            logger.Level = Level.Warn;
            log.AnalyticFormat("hidden");

            var written = Assert.Single(appender.GetEvents());
            Assert.Equal(20000, written.Level.Value);
            Assert.Equal("opened CP1", written.RenderedMessage);
        }

        [Fact]
        public void Connection_container_factory_runs_each_initializer_once_per_container_made_at_once_or_async()
        {
            var factory = CoreContainer.Root.Value.Get<IAutoInitializingConnectionContainerFactory>();
            var runs = ConnectionInitializer.Runs;

            factory.Create();
            var container = factory.CreateAsync(c => c.Set("CP1")).Result;

            Assert.Equal("CP1", container.Get<string>());
            Assert.Equal(runs + 2, ConnectionInitializer.Runs);
        }
    }
}
