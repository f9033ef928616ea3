/*
 * Writes a message under an application name to an event log.
 */
using System;

namespace Meldemex.Core.Logging
{
    public interface IEventLogWriter
    {
        void WriteToEventLog(String appName, String message);
    }
}
