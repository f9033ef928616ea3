/*
 * Coalesces frequent Touch calls into periodic keep-alive callbacks on a background worker. Touch
 * stores its time in a shared slot and starts the worker if none is running. The worker keeps
 * draining that slot, sleeping between checks, so a burst collapses into one message. It calls the
 * adapter's KeepAlive only if the configured interval has passed since the last success. An idle
 * worker exits after the idle timeout and is restarted by the next Touch. A not-alive response
 * disables the service and runs Shutdown, while Release and Dispose run ReleaseCallback with a
 * bounded wait.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Meldemex.Core.Eventing;
using Meldemex.Core.Services;

namespace Meldemex.Core.Threading
{
    public class ThrottledKeepAliveService : IKeepAliveService
    {
        private class KeepAliveMessage
        {
            public DateTime TouchDateTime { get; set; }

            public DateTime ProcessedDateTime { get; set; }
        }

        /// <summary>
        /// Slot written by Touch and swapped to null by the worker with Interlocked.Exchange, so
        /// only the newest pending touch survives.
        /// </summary>
        private KeepAliveMessage current;
        /// <summary>
        /// Last message whose callback reported alive; its ProcessedDateTime is the anchor for the
        /// interval check.
        /// </summary>
        private KeepAliveMessage lastProcessed;

        private Task processingThread;

        private readonly ITaskFactoryAdapter taskFactoryAdapter;
        private readonly IThreadAdapter threadAdapter;
        private readonly IThrottledKeepAliveServiceConfigFactory configFactory;
        private readonly IKeepAliveServiceAdapter keepAliveServiceAdapter;
        private readonly ICurrentDateTime currentDateTime;

        private readonly object syncRoot = new object();

        private bool disposed;
        private bool released;

        private bool enabled;

        private readonly AiEventSubscription<KeepAliveServiceAdapterEnabled> keepAliveServiceEnabledSubscription;
        private readonly AiEventSubscription<KeepAliveServiceAdapterDisabled> keepAliveServiceDisabledSubscription;

        public ThrottledKeepAliveService(ITaskFactoryAdapter taskFactoryAdapter, IThreadAdapter threadAdapter, IThrottledKeepAliveServiceConfigFactory configFactory, IKeepAliveServiceAdapter keepAliveServiceAdapter, ICurrentDateTime currentDateTime, IAiEventAggregator eventAggregator)
        {
            this.taskFactoryAdapter = taskFactoryAdapter;
            this.threadAdapter = threadAdapter;
            this.configFactory = configFactory;
            this.keepAliveServiceAdapter = keepAliveServiceAdapter;
            this.currentDateTime = currentDateTime;

            // Only the starting value comes from the adapter; after that, events, a not-alive
            // response and release change it.
            enabled = keepAliveServiceAdapter.IsEnabled;

            keepAliveServiceEnabledSubscription = eventAggregator.Subscribe<KeepAliveServiceAdapterEnabled>(Handle);
            keepAliveServiceDisabledSubscription = eventAggregator.Subscribe<KeepAliveServiceAdapterDisabled>(Handle);
        }

        public ThrottledKeepAliveServiceConfig Config { get; private set; }

        public bool IsDisposed => disposed;

        public bool IsReleased => released;

        public bool IsEnabled => enabled;

        KeepAliveServiceConfig IKeepAliveService.Config => Config;

        public bool Touch()
        {
            if (disposed)
                return false;

            if (!enabled)
                return false;

            var message = new KeepAliveMessage { TouchDateTime = currentDateTime.Now() };

            // Any pending message the worker has not taken yet is overwritten, and its earlier
            // touch time is lost.
            Interlocked.Exchange(ref current, message);

            CreateProcessingTask();

            return true;
        }

        public void Release()
        {
            if (disposed)
                return;

            // Config is normally assigned by the worker; if no Touch has started processing yet it
            // is created here.
            if (Config == null)
                Config = configFactory.Create();

            ReleaseInner(Config.MaximumReleaseWaitTimeMilliseconds);
        }

        private void CreateProcessingTask()
        {
            // The unlocked check skips the lock on the common path, and the recheck under the lock
            // ensures that two concurrent Touch calls start only one worker.
            if (processingThread == null || processingThread.IsCanceled || processingThread.IsCompleted || processingThread.IsFaulted)
            {
                lock (syncRoot)
                {
                    if (disposed)
                        return;

                    if (processingThread == null || processingThread.IsCanceled || processingThread.IsCompleted || processingThread.IsFaulted)
                    {
                        processingThread = taskFactoryAdapter.Run(Process);
                    }
                }
            }
        }

        private void Process()
        {
            // Config is rebuilt every time a worker starts, so a later Touch picks up a fresh
            // configuration.
            Config = configFactory.Create();

            KeepAliveMessage processing;
            DateTime? idleBeginDateTime = null;

            // When ThrottleProcess finds no message, IdleWait sleeps and sets idleBeginDateTime,
            // so the body below is skipped. The loop ends once the idle timeout passes or the
            // service is disabled or disposed.
            while (!disposed && enabled && (ThrottleProcess(out processing, ref idleBeginDateTime) || IdleWait(ref idleBeginDateTime)))
            {
                // idleBeginDateTime is null only after ThrottleProcess returned a message, so
                // processing is non-null whenever this branch runs.
                if (!idleBeginDateTime.HasValue && ShouldProcessBasedOnInterval(processing))
                {
                    Task<KeepAliveResponse> task;

                    KeepAliveState state;

                    using (var cancelHandle = taskFactoryAdapter.CreateCancellationTokenSource())
                    {
                        var waited = 0;
                        state = new KeepAliveState(currentDateTime.Now(), processing.TouchDateTime, lastProcessed?.ProcessedDateTime, cancelHandle.Token);
                        task = keepAliveServiceAdapter.KeepAlive(state);

                        // Polls in CallbackWaitInterval slices, and waited counts slices rather
                        // than real time. With the defaults of 250 ms and 2500 ms, this means at
                        // most ten waits.
                        while (!disposed && !task.IsCanceled && !task.IsCompleted && !task.IsFaulted
                               && waited < Config.MaximumCallbackWaitTimeMilliseconds)
                        {
                            taskFactoryAdapter.Wait(task, Config.CallbackWaitIntervalMilliseconds);
                            waited += Config.CallbackWaitIntervalMilliseconds;
                        }

                        // The token is cancelled only if the callback is still running after the
                        // maximum wait; reacting to it is left to the adapter.
                        if (!task.IsCompleted && !task.IsFaulted && !task.IsCanceled && waited >= Config.MaximumCallbackWaitTimeMilliseconds)
                            cancelHandle.Cancel();
                    }

                    if (disposed)
                        break;

                    // A callback that timed out and is still running leaves lastProcessed
                    // unchanged, so the next message is not held back by the interval.
                    if (task.IsCompleted)
                    {
                        var response = task.Result;

                        if (response.IsAlive)
                        {
                            // For example, if a message is processed at 12:00:00 with a 60000 ms
                            // interval, a touch at 12:00:30 is skipped and one at 12:01:00
                            // qualifies.
                            lastProcessed = processing;
                            lastProcessed.ProcessedDateTime = currentDateTime.Now();
                        }
                        else
                        {
                            // Disabling ends the worker loop; only a
                            // KeepAliveServiceAdapterEnabled event turns the service back on.
                            enabled = false;

                            var shutdown = keepAliveServiceAdapter.Shutdown(state, response);

                            // The shutdown wait has no time limit; only disposal or the task
                            // finishing ends it.
                            while (!disposed && !shutdown.IsCanceled
                                   && !shutdown.IsCompleted && !shutdown.IsFaulted)
                            {
                                taskFactoryAdapter.Wait(shutdown, Config.CallbackWaitIntervalMilliseconds);
                            }
                        }
                    }
                }
            }
        }

        private bool ShouldProcessBasedOnInterval(KeepAliveMessage processing)
        {
            if (lastProcessed == null)
                return true;

            // The check compares the message's touch time, not the current time, against the last
            // processed time plus the interval.
            return lastProcessed.ProcessedDateTime.AddMilliseconds(Config.IntervalMilliseconds) <= processing.TouchDateTime;
        }

        /// <summary>
        /// Keeps taking the slot while new touches arrive, sleeping ThrottleInterval each time, so
        /// processing ends as the latest message. Even a single touch waits at least one sleep.
        /// With the defaults of 250 ms and 60000 ms, continuous touching allows up to 241 sleeps
        /// before the loop stops.
        /// </summary>
        private bool ThrottleProcess(out KeepAliveMessage processing, ref DateTime? idleBeginDateTime)
        {
            processing = null;
            var totalWaitTime = 0;
            var child = Interlocked.Exchange(ref current, null);

            while (!disposed && enabled && child != null && totalWaitTime <= Config.MaxThrottleMilliseconds)
            {
                processing = child;
                idleBeginDateTime = null;
                threadAdapter.Sleep(Config.ThrottleIntervalMilliseconds);
                totalWaitTime += Config.ThrottleIntervalMilliseconds;
                child = Interlocked.Exchange(ref current, null);
            }

            return !disposed && enabled && processing != null;
        }

        /// <summary>
        /// The first idle call records the start time, and later calls sleep ThrottleInterval each.
        /// Once IdleTimeBeforeShutdown has passed, the call returns false, which ends the worker;
        /// with the defaults that takes about 120 sleeps of 250 ms.
        /// </summary>
        private bool IdleWait(ref DateTime? beginIdleTime)
        {
            if (beginIdleTime.HasValue)
            {
                if (beginIdleTime.Value.AddMilliseconds(Config.IdleTimeBeforeShutdownMilliseconds) < currentDateTime.Now())
                {
                    beginIdleTime = null;
                    return false;
                }
            }

            if (!beginIdleTime.HasValue)
            {
                beginIdleTime = currentDateTime.Now();
            }

            threadAdapter.Sleep(Config.ThrottleIntervalMilliseconds);

            return !disposed && enabled;
        }
        
        private void ReleaseInner(int releaseWaitTime)
        {
            // Runs at most once and only while enabled. If the service is already disabled,
            // released stays false.
            if (released || !enabled)
                return;

            if (Config == null)
                Config = configFactory.Create();


            // Clearing enabled first also stops the worker loop and makes Touch return false.
            enabled = false;
            var waited = 0;

            using (var cancelHandle = taskFactoryAdapter.CreateCancellationTokenSource())
            {
                var state = new ReleaseState(currentDateTime.Now(), cancelHandle.Token); ;
                var task = keepAliveServiceAdapter.ReleaseCallback(state);

                while (!disposed && !task.IsCanceled && !task.IsCompleted && !task.IsFaulted
                       && waited < releaseWaitTime)
                {
                    try
                    {
                        taskFactoryAdapter.Wait(task, Config.CallbackWaitIntervalMilliseconds);
                    }
                    catch (Exception) when (task.IsFaulted || task.IsCanceled)
                    {
                    }
                    waited += Config.CallbackWaitIntervalMilliseconds;
                }

                if (!task.IsCompleted && !task.IsFaulted && !task.IsCanceled && waited >= releaseWaitTime)
                    cancelHandle.Cancel();
            }

            // Set even when the callback timed out and was cancelled, so a later Release or
            // Dispose does not run it again.
            released = true;
        }

        private void Handle(KeepAliveServiceAdapterEnabled message)
        {
            // Storing a message that looks just processed makes the next KeepAlive wait a full
            // interval.
            if (message.ThrottleNextMessage)
                lastProcessed = new KeepAliveMessage { ProcessedDateTime = currentDateTime.Now(), TouchDateTime = currentDateTime.Now() };

            enabled = true;
        }

        private void Handle(KeepAliveServiceAdapterDisabled message)
        {
            enabled = false;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool isDisposing)
        {
            if (disposed)
                return;

            if (isDisposing)
            {
                // With a 15 ms limit and the default 250 ms slice, the release wait covers one
                // slice: waited goes from 0 to 250, which already exceeds 15.
                ReleaseInner(15);
            }

            disposed = true;
        }

        /// <summary>
        /// The finalizer skips the release callback and only marks the instance disposed.
        /// </summary>
        ~ThrottledKeepAliveService()
        {
            Dispose(false);
        }
    }
}
