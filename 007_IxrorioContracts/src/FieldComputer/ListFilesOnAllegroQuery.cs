/*
 * Holds a search string and an output file name for a file listing.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class ListFilesOnAllegroQuery
	{
		public string SearchString { get; set; }
		public string OutputFileName { get; set; }
	}
}
