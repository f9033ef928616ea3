using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Meldemex.Core.Coroutines;
using Meldemex.Core.Threading;
using Xunit;

namespace Meldemex.Core.Tests
{
    /// <summary>The keep-alive calls a host hands in (nothing in the repo registers one); each is noted and answered at once.</summary>
    public class KeepAliveCalls : IKeepAliveServiceAdapter
    {
        public readonly BlockingCollection<string> Calls = new BlockingCollection<string>();
        public bool IsEnabled { get { return true; } }
        public bool IsReleased { get { return false; } }
        public bool IsShutdown { get { return false; } }
        public Task<KeepAliveResponse> KeepAlive(KeepAliveState state) { Calls.Add("keep-alive"); return Task.FromResult(new KeepAliveResponse(true, null)); }
        public Task Shutdown(KeepAliveState state, KeepAliveResponse keepAliveResponse) { Calls.Add("shutdown"); return Task.FromResult(0); }
        public Task ReleaseCallback(ReleaseState state) { Calls.Add("release"); return Task.FromResult(0); }
    }

    /// <summary>Short throttle and idle times, so the worker is quick.</summary>
    public class ThrottledKeepAliveServiceConfigFactory : IThrottledKeepAliveServiceConfigFactory
    {
        public ThrottledKeepAliveServiceConfig Create() { return new ThrottledKeepAliveServiceConfig(60000, 1, 10, 1, 50, 2000, 2000); }
    }

    public class ThreadingTests
    {
        private static T Get<T>() { return CoreContainer.Root.Value.Get<T>(); }

        [Fact]
        public void Task_processors_run_and_chain_work_and_the_worker_queue_takes_its_items_one_at_a_time_in_order()
        {
            var tasks = Get<ITaskProcessor>();
            Assert.Equal(6, tasks.Wait(tasks.ContinueWith(tasks.ExecuteAsync(() => 2), t => t.Result * 3)));
            var ran = new int[3];
            Get<IParallelTaskProcessor>().Execute(() => ran[0] = 1, () => ran[1] = 2, () => ran[2] = 3);
            Assert.Equal(new[] { 1, 2, 3 }, ran);

            var taken = new List<int>();
            var running = 0;
            var queue = new AsyncWorkerQueue<int>(i =>
            {
                if (Interlocked.Increment(ref running) == 1) lock (taken) taken.Add(i);
                Thread.Sleep(2);
                Interlocked.Decrement(ref running);
            }, a => tasks.ExecuteAsync(a));
            for (var i = 1; i <= 5; i++) queue.Enqueue(i);

            Assert.True(SpinWait.SpinUntil(() => !queue.IsBusy, 5000));
            Assert.Equal(new[] { 1, 2, 3, 4, 5 }, taken);
        }

        [Fact]
        public void Worker_queue_goes_on_to_the_next_item_after_one_fails()
        {
            var done = new List<int>();
            var queue = new AsyncWorkerQueue<int>(i => { if (i == 1) throw new InvalidOperationException(); done.Add(i); }, a => Task.Run(a));
            queue.Enqueue(1);
            queue.Enqueue(2);
            Assert.True(SpinWait.SpinUntil(() => !queue.IsBusy, 5000));
            Assert.Equal(new[] { 2 }, done);
        }

        [Fact]
        public void Safe_timer_ticks_until_disposed_and_the_throttled_observer_calls_back_once_with_the_last_state()
        {
            var ticks = 0;
            var twice = new ManualResetEventSlim();
            using (new SafeTimer(() => { if (Interlocked.Increment(ref ticks) == 2) twice.Set(); }, 0, 5))
                Assert.True(twice.Wait(5000));

            var observer = Get<IThrottledObserver>();
            var seen = new BlockingCollection<object>();
            observer.Observe("CP1", 200, seen.Add);
            observer.Observe("CP2", 200, seen.Add);
            Assert.True(seen.TryTake(out var first, 5000));
            Assert.Equal("CP2", first);
            Assert.False(seen.TryTake(out _, 300));
            GC.KeepAlive(observer);
        }

        [Fact]
        public void Keep_alive_service_sends_a_touch_to_the_adapter_and_once_released_calls_back_and_takes_no_touch()
        {
            var adapter = new KeepAliveCalls();
            var host = CoreContainer.Root.Value.CreateChildContainer(c => { c.Set<IKeepAliveServiceAdapter>(adapter); c.Set<IKeepAliveService, ThrottledKeepAliveService>(); });
            using (var service = host.Get<IKeepAliveService>())
            {
                Assert.True(service.Touch());
                Assert.True(adapter.Calls.TryTake(out var call, 5000));
                Assert.Equal("keep-alive", call);

                service.Release();
                Assert.Equal(new[] { "release" }, adapter.Calls.ToArray());
                Assert.False(service.Touch());
                Assert.True(service.IsReleased);
            }
        }

        [Fact]
        public void Keep_alive_service_released_before_any_touch_calls_back()
        {
            var adapter = new KeepAliveCalls();
            var host = CoreContainer.Root.Value.CreateChildContainer(c => { c.Set<IKeepAliveServiceAdapter>(adapter); c.Set<IKeepAliveService, ThrottledKeepAliveService>(); });
            using (var service = host.Get<IKeepAliveService>())
            {
                service.Release();
                Assert.Equal(new[] { "release" }, adapter.Calls.ToArray());
            }
        }

        [Fact]
        public void Coroutines_run_in_order_skipping_as_told_and_in_parallel_call_back_once_all_completed()
        {
            var order = new List<string>();
            IRoutine<string> Step(string name) => new AdHocRoutine<string>(s => order.Add(s + name), null);
            var steps = new[] { Step("1"), Step("2"), Step("3") };
            new RoutineEnumerator<IRoutine<string>, string>("CP", steps, (r, s) => r == steps[1]).Enumerate();
            Assert.Equal(new[] { "CP1", "CP3" }, order);

            var ran = 0;
            var done = new ManualResetEventSlim();
            var parallel = Enumerable.Range(0, 3).Select(i => new AdHocRoutine<object>(s => Interlocked.Increment(ref ran), null)).ToArray();
            new RoutineParallelExecutor<IRoutine<object>, object>(null, parallel, done.Set).Execute();
            Assert.True(done.Wait(5000));
            Assert.Equal(3, ran);
        }
    }
}
