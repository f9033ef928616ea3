/*
 * Extends the plain status writer with a progress percentage that is clamped between a start and a
 * maximum and passed to progress callbacks with each message. Configuration setters return the
 * writer so calls can be chained, and all changes to the progress values take a private lock.
 * FreezeConfiguration pushes a snapshot of the four values onto a stack, and UnfreezeConfiguration
 * pops the latest snapshot and restores it, so nested pairs restore in reverse order. Freezing
 * does not block the setters; it only records a state to return to. Writes go through the base
 * class's WriteInner, which reaches only callback tokens of the requested type.
 */
using Meldemex.Core.Attributes;
using System;
using System.Collections.Generic;

namespace Ixrorio.Core.Notifications
{
    public class ProgressStatusWriter : StatusWriter, IConfigurableProgressStatusWriter
    {
        /// <summary>
        /// Snapshot of the four progress values, kept on the freeze stack until it is restored.
        /// </summary>
        private class ProgressStatusWriterState
        {
            public double CurrentPercentage { get; set; }
            public double IncrementAmount { get; set; }
            public double StartPercentage { get; set; }
            public double MaxPercentage { get; set; }

        }

        public double CurrentPercentage { get; private set; }
        public double IncrementAmount { get; private set; }
        public double StartPercentage { get; private set; }
        public double MaxPercentage { get; private set; }

        /// <summary>
        /// This lock is separate from the base class's own lock. It guards only the progress values
        /// and the freeze stack.
        /// </summary>
        private readonly object syncRoot = new object();
        private readonly Stack<ProgressStatusWriterState> freezeRequests = new Stack<ProgressStatusWriterState>();

        /// <summary>
        /// Defaults are start 0, max 1 and increment 0.01, so a fresh writer reaches the maximum
        /// after 100 increments.
        /// </summary>
        public ProgressStatusWriter()
        {
            IncrementAmount = 0.01;
            MaxPercentage = 1;
        }


        public bool IsFrozen
        {
            get
            {
                lock (syncRoot)
                {
                    return freezeRequests.Count > 0;
                }
            }
        }

        /// <summary>
        /// Stores the clamped percentage first. The message is then formatted lazily, once, and
        /// only if at least one progress callback is registered.
        /// </summary>
        public void WritePercent(string message, double percent, params object[] formatArgs)
        {
            SetCurrentPercentage(percent);
            WriteInner<ProgressStatusWriterCallback>((callback, formatted) => callback.TryWrite(formatted, percent), () => string.Format(message, formatArgs));
        }

        /// <summary>
        /// Increment adds IncrementAmount and clamps the sum, and the lambda then reads the updated
        /// CurrentPercentage. With increment 0.25 and a start at 0.5, successive calls report 0.75,
        /// then 1.0, then 1.0 again.
        /// </summary>
        public void WriteIncrement(string message, params object[] formatArgs)
        {
            Increment();
            WriteInner<ProgressStatusWriterCallback>((callback, formatted) => callback.TryWrite(formatted, CurrentPercentage), () => string.Format(message, formatArgs));
        }

        /// <summary>
        /// Moves to StartPercentage but writes through the plain Write, so only plain string
        /// callbacks receive this message, not progress callbacks.
        /// </summary>
        public void WriteStart(string @event, params object[] formatArgs)
        {
            SetCurrentPercentage(StartPercentage);
            Write(@event, formatArgs);
        }

        /// <summary>
        /// Moves to MaxPercentage. Like WriteStart, it writes through the plain Write, so progress
        /// callbacks do not receive this message.
        /// </summary>
        public void WriteEnd(string @event, params object[] formatArgs)
        {
            SetCurrentPercentage(MaxPercentage);
            Write(@event, formatArgs);
        }

        public IConfigurableProgressStatusWriter SetStartPercentage(double percentage)
        {
            lock (syncRoot)
            {
                StartPercentage = percentage;
            }
            return this;
        }

        public IConfigurableProgressStatusWriter SetMaxPercentage(double percentage)
        {
            lock (syncRoot)
            {
                MaxPercentage = percentage;
            }
            return this;
        }

        public IConfigurableProgressStatusWriter SetIncrementAmount(double increment)
        {
            lock (syncRoot)
            {
                IncrementAmount = increment;
            }
            return this;
        }


        /// <summary>
        /// Goes through the clamped setter, so a value outside [start, max] is pulled to the
        /// nearest bound.
        /// </summary>
        public IConfigurableProgressStatusWriter SetCurrentPercentage(double percentage)
        {
            return SetCurrentPercentageInner(percentage);
        }

        [Return(ReturnFlags.Required)]
        public IStatusWriterRegistration RegisterProgressStatusCallback([NotNull] Action<string, double> statusCallback)
        {
            // The cast recovers the delegate that TryRegister hands back to the generator.
            // Registering the same delegate instance again returns a new registration without
            // adding a second entry.
            return TryRegister(statusCallback, x => new ProgressStatusWriterCallback((Action<string, double>)x));
        }


        /// <summary>
        /// Sets CurrentPercentage directly to StartPercentage, without passing through the clamping
        /// setter.
        /// </summary>
        public IConfigurableProgressStatusWriter ResetProgress()
        {
            lock (syncRoot)
            {
                CurrentPercentage = StartPercentage;
            }
            return this;
        }

        public IConfigurableProgressStatusWriter FreezeConfiguration()
        {
            lock (syncRoot)
            {
                freezeRequests.Push
                (
                    new ProgressStatusWriterState
                    { 
                        CurrentPercentage = CurrentPercentage,
                        IncrementAmount = IncrementAmount,
                        MaxPercentage = MaxPercentage,
                        StartPercentage = StartPercentage,
                    }
                );
            }

            return this;
        }

        public IConfigurableProgressStatusWriter UnfreezeConfiguration()
        {
            lock (syncRoot)
            {
                // Calling unfreeze when no freeze is pending leaves all values unchanged.
                if (freezeRequests.Count > 0)
                {
                    var state = freezeRequests.Pop();
                    CurrentPercentage = state.CurrentPercentage;
                    IncrementAmount = state.IncrementAmount;
                    MaxPercentage = state.MaxPercentage;
                    StartPercentage = state.StartPercentage;
                }
            }
            return this;
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the public reset, so callers holding
        /// IProgressStatusWriter get the same behaviour.
        /// </summary>
        IProgressStatusWriter IProgressStatusWriter.ResetProgress()
        {
            return ResetProgress();
        }

        /// <summary>
        /// A supplied percent overrides IncrementAmount as the step size. The callers in this class
        /// pass none.
        /// </summary>
        private void Increment(double? percent = null)
        {
            var newPercentage = CurrentPercentage + (percent ?? IncrementAmount);
            SetCurrentPercentageInner(newPercentage);
        }

        private IConfigurableProgressStatusWriter SetCurrentPercentageInner(double percentage)
        {
            lock (syncRoot)
            {
                // The maximum is checked first. With start 0.2 and max 0.8, 0.9 becomes 0.8 and
                // 0.1 becomes 0.2.
                if (percentage > MaxPercentage)
                    percentage = MaxPercentage;
                else if (percentage < StartPercentage)
                    percentage = StartPercentage;

                CurrentPercentage = percentage;
            }
            return this;
        }
    }
}
