/*
 * Log entries to write, one string each.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class WriteLogFileCommand
	{
		public string[] LogEntries { get; set; }
	}
}
