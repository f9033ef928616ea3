/*
 * States a long-running command can report: succeeded, failed, or still running.
 */
namespace Meldemex.Core.Commands
{
	public enum LongRunningCommandStatus
	{
		Successful,
		Error,
		Running
	}
}
