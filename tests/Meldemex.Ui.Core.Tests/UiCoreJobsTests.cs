using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Meldemex.Core;
using Meldemex.Core.Bootstrap;
using Meldemex.Core.Container;
using Meldemex.Core.Localization;
using Meldemex.Core.ProxyGeneration;
using Meldemex.Core.Reflection;
using Meldemex.Ui.Core;
using Meldemex.Ui.Core.AsyncTasks;
using Meldemex.Ui.Core.Bootstrap.Resources;
using Meldemex.Ui.Core.ExceptionReporting;
using Meldemex.Ui.Core.ExceptionReporting.Services;
using Meldemex.Ui.Core.MVVM;
using Meldemex.Ui.Core.MVVM.Eventing;
using Meldemex.Ui.Core.Text;
using Xunit;

namespace Meldemex.Ui.Core.Tests
{
    public class Gauge : AutoScreen
    {
        public virtual string Name { get; set; }
        public virtual string Title { get; set; }
    }

    public class Root : AutoConductor<object> { }

    public class EventManager : IApplicationEventManager
    {
        public readonly List<Exception> Reported = new List<Exception>();
        public void Initialize(IFactory<IExceptionManager> exceptionManagerFactory) { }
        public void ReportException(Exception exception) { lock (Reported) Reported.Add(exception); }
    }

    public class TaskScreen : IDoAsyncTasks
    {
        public bool IsBusy { get; set; }
        public string BusyContent { get; set; }
        public AsyncTaskStatus AsyncTaskStatus { get; set; }
    }

    /// <summary>
    /// The UI core's container: 001's registry, then 006's services set as AiUiCoreRegistry's
    /// default convention and its scan for resource conventions set them (that scan of the WPF assembly cannot run under Mono).
    /// </summary>
    public static class UiContainer
    {
        public static readonly Lazy<IFreezableConfigContainer> Root = new Lazy<IFreezableConfigContainer>(() =>
            new AiCoreBootstrapper().Initialize(new[] { typeof(AiCoreRegistry).Assembly }, c =>
            {
                c.Set<ILocalizedStringsResourceManagerProvider, AiCoreBootstrapper.NullLocalizedStringsResourceManagerProvider>();
                c.Set<IResourceDictionaryLoader, ResourceDictionaryLoader>();
                c.Set<IAssemblyResourceDictionaryLoader, AssemblyResourceDictionaryLoader>();
                c.Set<IResourceConvention, ResourceDictionaryConvention>();
            }, null));
    }

    public class UiCoreJobsTests
    {
        [Fact]
        public void View_model_bases_notify_through_their_proxy_and_stay_silent_while_suppressed()
        {
            var proxies = UiContainer.Root.Value.Get<IProxyCreator>();
            var gauge = proxies.Create<Gauge>();
            var root = proxies.Create<Root>();
            var changed = new List<string>();
            gauge.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            root.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            gauge.Name = "CP 12";
            using (gauge.SuppressNotifyPropertyChanged())
            using (root.SuppressNotifyPropertyChanged())
            {
                gauge.Title = "hidden";
                root.ActivateItem(gauge);
            }
            root.ActivateItem(proxies.Create<Gauge>());

            Assert.Equal(new[] { "Name", "ActiveItem" }, changed);
        }

        [Fact]
        public void Task_processor_runs_a_chain_in_order_off_the_calling_thread_and_clears_the_busy_state()
        {
            var processor = new AsyncTaskProcessor(new EventManager());
            var screen = new TaskScreen();
            var done = new ManualResetEventSlim();
            var caller = Thread.CurrentThread.ManagedThreadId;
            int result = 0, worker = caller;

            var status = processor.DoAsyncSequential(screen,
                t => t.Task("two", () => { worker = Thread.CurrentThread.ManagedThreadId; return 2; })
                      .Task("times three", x => x * 3)
                      .Task("keep", x => result = x, true),
                done.Set, "Loading");

            Assert.True(done.Wait(5000));
            Assert.Equal(6, result);
            Assert.NotEqual(caller, worker);
            Assert.False(screen.IsBusy);
            Assert.Equal(string.Empty, screen.BusyContent);
            Assert.False(status.IsBusy);
            Assert.False(processor.IsBusy);
        }

        [Fact]
        public void Task_processor_reports_a_failing_task_and_goes_on_with_the_chain()
        {
            var events = new EventManager();
            var done = new ManualResetEventSlim();
            var ran = false;

            new AsyncTaskProcessor(events).DoAsyncSequential(new TaskScreen(),
                t => t.Task(() => throw new InvalidOperationException("disk gone")).Task(() => ran = true),
                done.Set, "Saving");

            Assert.True(done.Wait(5000));
            Assert.True(ran);
            Assert.Equal("disk gone", Assert.Single(events.Reported).Message);
        }

        [Fact]
        public void Task_processor_reports_a_failing_completion_callback_once_and_clears_the_busy_state()
        {
            var events = new EventManager();
            var screen = new TaskScreen();

            new AsyncTaskProcessor(events).DoAsyncSequential(screen, t => t.Task(() => { }).Task(() => { }),
                () => throw new InvalidOperationException("callback failed"), "Saving");

            Assert.True(SpinWait.SpinUntil(() => events.Reported.Count > 0, 5000));
            Assert.Equal("callback failed", Assert.Single(events.Reported).Message);
            Assert.False(screen.IsBusy);
        }

        [Fact]
        public void Property_observer_runs_the_actions_of_the_changed_property_and_bumps_dependents()
        {
            var gauge = UiContainer.Root.Value.Get<IProxyCreator>().Create<Gauge>();
            var observer = new PropertyObserver<Gauge>(gauge);
            var seen = new List<string>();
            observer.OnChangeOf(x => x.Name).Do(g => seen.Add("name is " + g.Name));
            observer.OnChangeOf(x => x.Name).Bump(gauge, x => x.Title);
            observer.OnChangeOf(x => x.Title).Do(g => seen.Add("title bumped"));

            gauge.Name = "CP 12";
            gauge.Title = null;

            Assert.Equal(new[] { "name is CP 12", "title bumped", "title bumped" }, seen);
        }

        [Fact]
        public void Clipboard_text_lines_up_the_keys_and_draws_group_separators()
        {
            var text = new ClipboardStringBuilder(null)
                .AppendLine("Application name:", "Survey Viewer 2024").AppendLine("Id", 7).AppendLineGroup().AppendLine("free text")
                .ToString();

            var nl = Environment.NewLine;
            Assert.Equal("Application name : Survey Viewer 2024" + nl + "Id               : 7" + nl
                + new string('-', 37) + nl + "free text" + nl, text);
        }

        [Fact]
        public void Resource_loader_hands_the_project_convention_the_resource_dictionaries_and_none_of_the_views()
        {
            var convention = Assert.Single(UiContainer.Root.Value.Get<IFactory<IResourceConvention>>().GetAll());
            Assert.True(convention.CanBeAppliedTo("themes/aiuicorestaticresources.baml"));
            var logger = (log4net.Repository.Hierarchy.Logger)log4net.LogManager.GetLogger(typeof(ResourceDictionaryLoader)).Logger;
            var errors = new log4net.Appender.MemoryAppender();
            logger.AddAppender(errors);
            logger.Repository.Configured = true;

            // 006's compiled resources are views: merged as dictionaries they would fail, and the loader logs each failure.
            UiContainer.Root.Value.Get<IAssemblyResourceDictionaryLoader>()
                .LoadResourcesFrom(new[] { typeof(AiUiCoreRegistry).Assembly, typeof(AiCoreRegistry).Assembly }, new string[0]);

            Assert.Empty(errors.GetEvents());
        }
    }
}
