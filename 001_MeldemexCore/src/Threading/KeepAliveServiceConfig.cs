using System;
using System.Threading;

namespace Meldemex.Core.Threading
{
    public class KeepAliveServiceConfig
    {
        /// <summary>
        /// Default send interval of one minute between successful keep-alive calls.
        /// </summary>
        public const int DefaultIntervalMilliseconds = 60000;
        public const int DefaultCallbackWaitIntervalMilliseconds = 250;
        /// <summary>
        /// The worker stops 30 seconds after the last touch; a later touch starts a new one.
        /// </summary>
        public const int DefaultIdleTimeBeforeShutdownMilliseconds = 30000;
        /// <summary>
        /// With the 250 ms poll step this gives about 10 polls before a keep-alive call is
        /// cancelled.
        /// </summary>
        public const int DefaultMaximumCallbackWaitTimeMilliseconds = 2500;
        public const int DefaultMaximumReleaseWaitTimeMilliseconds = 2500;

        public KeepAliveServiceConfig(int intervalMilliseconds,
                                      int callbackWaitIntervalMilliseconds,
                                      int idleTimeBeforeShutdownMilliseconds,
                                      int maximumCallbackWaitTimeMilliseconds,
                                      int maximumReleaseWaitTimeMilliseconds)
        {
            IntervalMilliseconds = intervalMilliseconds;
            CallbackWaitIntervalMilliseconds = callbackWaitIntervalMilliseconds;
            IdleTimeBeforeShutdownMilliseconds = idleTimeBeforeShutdownMilliseconds;
            MaximumCallbackWaitTimeMilliseconds = maximumCallbackWaitTimeMilliseconds;
            MaximumReleaseWaitTimeMilliseconds = maximumReleaseWaitTimeMilliseconds;
        }

        /// <summary>
        /// Gets the interval of time, in milliseconds, that must elapse between callback invocations
        /// </summary>
        public double IntervalMilliseconds { get; }

        /// <summary>
        /// Gets the length of time, in milliseconds, to wait between checking if the callback task has finished
        /// </summary>
        public int CallbackWaitIntervalMilliseconds { get; }

        /// <summary>
        /// Gets the amount of time the the worker thread should remain alive after the last touch.
        /// </summary>
        public int IdleTimeBeforeShutdownMilliseconds { get; }

        /// <summary>
        /// Gets or sets the maximum amount of time, in milliseconds, to wait to complete a callback.
        /// If the callback does not complete in this span, the task will be cancelled.
        /// </summary>
        public int MaximumCallbackWaitTimeMilliseconds { get; set; }

        /// <summary>
        /// Gets or sets the maximum amount of time, in milliseconds, to wait to complete a release callback.
        /// If the callback does not complete in this span, the task will be cancelled.
        /// </summary>
        public int MaximumReleaseWaitTimeMilliseconds { get; set; }
    }

    /// <summary>
    /// Adds the throttle settings used by ThrottledKeepAliveService.
    /// </summary>
    public class ThrottledKeepAliveServiceConfig : KeepAliveServiceConfig
    {
        public const int DefaultThrottleIntervalMilliseconds = 250;
        /// <summary>
        /// A constant stream of touches yields one send at most about every 60 seconds of
        /// throttling.
        /// </summary>
        public const int DefaultMaxThrottleMilliseconds = 60000;

        /// <summary>
        /// Short form using the default throttle step, poll step and wait limits.
        /// </summary>
        public ThrottledKeepAliveServiceConfig(int intervalMilliseconds,
                                               int maxThrottleMilliseconds,
                                               int idleTimeBeforeShutdownMilliseconds)
            : this(intervalMilliseconds,
                   DefaultThrottleIntervalMilliseconds,
                   maxThrottleMilliseconds,
                   DefaultCallbackWaitIntervalMilliseconds,
                   idleTimeBeforeShutdownMilliseconds,
                   DefaultMaximumCallbackWaitTimeMilliseconds,
                   DefaultMaximumReleaseWaitTimeMilliseconds)
        {
        }

        public ThrottledKeepAliveServiceConfig(int intervalMilliseconds,
                                               int throttleIntervalMilliseconds,
                                               int maxThrottleMilliseconds,
                                               int callbackWaitIntervalMilliseconds,
                                               int idleTimeBeforeShutdownMilliseconds,
                                               int maximumCallbackWaitTimeMilliseconds,
                                               int maximumReleaseWaitTimeMilliseconds) : base(intervalMilliseconds,
                                                                                 callbackWaitIntervalMilliseconds,
                                                                                 idleTimeBeforeShutdownMilliseconds,
                                                                                 maximumCallbackWaitTimeMilliseconds,
                                                                                 maximumReleaseWaitTimeMilliseconds)
        {
            ThrottleIntervalMilliseconds = throttleIntervalMilliseconds;
            MaxThrottleMilliseconds = maxThrottleMilliseconds;
        }

        /// <summary>
        /// Gets the length of time, in milliseconds, to sleep when throttling
        /// </summary>
        public int ThrottleIntervalMilliseconds { get; }

        /// <summary>
        /// Gets the maximum amount of time, in milliseconds, that the next keepalive message can be thrown away
        /// This will be followed by a callback to keep the timer alive
        /// </summary>
        public int MaxThrottleMilliseconds { get; }
    }

    /// <summary>
    /// Passed to the adapter for each keep-alive call; LastExecutionDateTime is null until one call
    /// has succeeded.
    /// </summary>
    public class KeepAliveState
    {
        public KeepAliveState(DateTime processDateTime, DateTime touchDateTime, DateTime? lastExecutionDateTime, CancellationToken cancelToken)
        {
            ProcessDateTime = processDateTime;
            TouchDateTime = touchDateTime;
            LastExecutionDateTime = lastExecutionDateTime;
            CancelToken = cancelToken;
        }

        public DateTime ProcessDateTime { get; }

        public DateTime TouchDateTime { get; }

        public DateTime? LastExecutionDateTime { get; }

        /// <summary>
        /// The token is cancelled when the call exceeds MaximumCallbackWaitTimeMilliseconds.
        /// </summary>
        public CancellationToken CancelToken { get; set; }
    }

    public class ReleaseState
    {
        public ReleaseState(DateTime executionDateTime, CancellationToken cancelToken)
        {
            ExecutionDateTime = executionDateTime;
            CancelToken = cancelToken;
        }

        public DateTime ExecutionDateTime { get; set; }

        public CancellationToken CancelToken { get; set; }
    }


    /// <summary>
    /// IsAlive false makes the service disable itself and call the adapter's Shutdown.
    /// </summary>
    public class KeepAliveResponse
    {
        public KeepAliveResponse(bool isAlive, object state)
        {
            IsAlive = isAlive;
            State = state;
        }

        public bool IsAlive { get; set; }

        public object State { get; set; }
    }
}
