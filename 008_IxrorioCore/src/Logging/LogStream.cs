/*
 * Fans each log message out to every handler passed in, in enumeration order. Sync methods call
 * each handler's sync method. Async methods await the handlers one after another, so they never
 * run at the same time. A handler that throws stops the rest from getting the message.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Ixrorio.Core.Logging
{
	public class LogStream : ILogStream
	{
		/// <summary>
		/// Enumerated again on every write, so a lazy sequence is re-evaluated each time.
		/// </summary>
		private readonly IEnumerable<ILogStreamHandler> _handlers;

		public LogStream(IEnumerable<ILogStreamHandler> handlers)
		{
			_handlers = handlers;
		}

		public void Write(string message)
		{
			foreach (var handler in _handlers)
				handler.Write(message);
		}

		public async Task WriteAsync(string message)
		{
			foreach (var handler in _handlers)
				await handler.WriteAsync(message);
		}

		public void Write(string message, object[] args)
		{
			foreach (var handler in _handlers)
				handler.Write(message, args);
		}

		public async Task WriteAsync(string message, object[] args)
		{
			foreach (var handler in _handlers)
				await handler.WriteAsync(message, args);
		}

		public void WriteObject(string message, object data)
		{
			foreach (var handler in _handlers)
				handler.WriteObject(message, data);
		}

		public async Task WriteObjectAsync(string message, object data)
		{
			foreach (var handler in _handlers)
				await handler.WriteObjectAsync(message, data);
		}
	}
}
