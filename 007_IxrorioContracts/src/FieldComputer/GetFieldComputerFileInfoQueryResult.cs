/*
 * Wraps the RetrieveFileResult of a file info query.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class GetFieldComputerFileInfoQueryResult
	{
		public RetrieveFileResult Result { get; set; }
	}
}
