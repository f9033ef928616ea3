/*
 * Frames read from field computer data files.
 */
using Ixrorio.Contracts.Domain.FieldComputer;

namespace Ixrorio.Contracts.FieldComputer
{
	public class ReadDataFilesQueryResult
	{
		public FieldComputerFrame[] Frames { get; set; }
	}
}
