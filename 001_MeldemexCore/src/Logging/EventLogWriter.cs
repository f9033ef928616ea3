/*
 * Writes an Error entry to the Windows event log, first registering the application name as a
 * source under the Application log if needed.
 */
using System.Diagnostics;

namespace Meldemex.Core.Logging
{
    public class EventLogWriter : IEventLogWriter
    {
        public void WriteToEventLog(string appName, string message)
        {
            if (!EventLog.SourceExists(appName))
            {
                EventLog.CreateEventSource(appName, "Application");
            }

            EventLog.WriteEntry(appName, message, EventLogEntryType.Error);
        }
    }
}
