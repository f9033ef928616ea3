/*
 * Declares a progress writer with chainable setters, since each returns the writer, e.g.
 * SetStartPercentage(0).SetMaxPercentage(100). It also registers message-and-percentage callbacks
 * and can freeze its configuration.
 */
using System;

namespace Ixrorio.Core.Notifications
{
    public interface IConfigurableProgressStatusWriter : IProgressStatusWriter, IConfigurableStatusWriter
    {
        IConfigurableProgressStatusWriter SetStartPercentage(double percentage);
        IConfigurableProgressStatusWriter SetMaxPercentage(double percentage);
        IConfigurableProgressStatusWriter SetIncrementAmount(double increment);
        IConfigurableProgressStatusWriter SetCurrentPercentage(double percentage);

        IStatusWriterRegistration RegisterProgressStatusCallback(Action<string, double> statusCallback);

        /// <summary>
        /// The new modifier hides IProgressStatusWriter.ResetProgress so the reset returns this
        /// interface and stays chainable.
        /// </summary>
        new IConfigurableProgressStatusWriter ResetProgress();

        bool IsFrozen { get; }

        IConfigurableProgressStatusWriter FreezeConfiguration();

        IConfigurableProgressStatusWriter UnfreezeConfiguration();
    }
}
