/*
 * Contracts for reporting exceptions: an exception manager, and an application event manager that
 * receives a factory for exception managers through Initialize.
 */
namespace Meldemex.Ui.Core.ExceptionReporting.Services
{
    using System;
    using Meldemex.Core.Container;

    public interface IExceptionManager
    {
        void ReportException(Exception exception);
    }

    public interface IApplicationEventManager
    {
        void Initialize(IFactory<IExceptionManager> exceptionManagerFactory);
        void ReportException(Exception exception);
    }
}
