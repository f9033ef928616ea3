/*
 * Collects messages from a progress status writer into an in-memory list of strings.
 * StartAccumulating registers one plain and one progress callback whose lambdas append to the
 * list, with progress entries prefixed by the percentage; StopAccumulating or Dispose unregisters
 * them. The registration tokens are kept in fields, and since the writer holds callbacks only
 * weakly, these tokens keep the lambdas reachable while accumulating. After disposal, start and
 * stop throw, while reading and clearing the log still work.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace Ixrorio.Core.Notifications
{
    public class StringArrayStatusAccumulator : IStringArrayStatusAccumulator
    {
        private readonly List<string> log = new List<string>();
        private readonly IConfigurableProgressStatusWriter statusWriter;
        private IStatusWriterRegistration statusToken;
        private IStatusWriterRegistration progressToken;

        private bool disposed;

        public StringArrayStatusAccumulator(IConfigurableProgressStatusWriter statusWriter)
        {
            this.statusWriter = statusWriter;
        }

        public void StartAccumulating()
        {
            if (disposed)
                throw new ObjectDisposedException("ProgressStatusAccumulator");

            // Starting again clears the log and unregisters the old tokens before registering new
            // ones.
            StopAccumulating();
            Clear();
            statusToken = statusWriter.RegisterStatusCallback(message => log.Add(message));
            // "{0:p1}" renders the percentage with one decimal. For example, 0.256 with "Loading"
            // gives about "25.6 % - Loading", with spacing that depends on culture.
            progressToken = statusWriter.RegisterProgressStatusCallback((message, percent) => log.Add(string.Format("{0:p1} - {1}", percent, message)));
        }

        public void StopAccumulating()
        {
            if (disposed)
                throw new ObjectDisposedException("ProgressStatusAccumulator");

            // Stopping unregisters the callbacks but keeps the log and the token fields.
            if (progressToken != null)
                statusWriter.UnregisterStatusCallback(progressToken);
            if (statusToken != null)
                statusWriter.UnregisterStatusCallback(statusToken);
        }

        /// <summary>
        /// Returns a copy, so later messages do not change the array already handed out.
        /// </summary>
        public string[] GetStatusLogStringArray()
        {
            return log.ToArray();
        }

        public string GetStatusLog()
        {
            var strBuilder = new StringBuilder();
            foreach (var status in log)
                strBuilder.AppendLine(status);
            return strBuilder.ToString();
        }

        public void Clear()
        {
            log.Clear();
        }

        public bool IsDisposed()
        {
            return disposed;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// From the finalizer, disposing is false and only the flag is set, so other managed
        /// objects are not touched. A second call returns at once.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
            {
                if (progressToken != null)
                    statusWriter.UnregisterStatusCallback(progressToken);
                if (statusToken != null)
                    statusWriter.UnregisterStatusCallback(statusToken);
            }

            disposed = true;
        }

        ~StringArrayStatusAccumulator()
        {
            Dispose(false);
        }
    }
}
