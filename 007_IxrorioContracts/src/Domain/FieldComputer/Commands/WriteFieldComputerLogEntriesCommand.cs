/*
 * Wraps a sequence of log-entry strings given to the constructor.
 */
using System.Collections.Generic;

namespace Ixrorio.Contracts.Domain.FieldComputer.Commands
{
	public class WriteFieldComputerLogEntriesCommand
	{
		public WriteFieldComputerLogEntriesCommand(IEnumerable<string> logEntries)
		{
			LogEntries = logEntries;
		}

		public IEnumerable<string> LogEntries { get; set; }
	}
}
