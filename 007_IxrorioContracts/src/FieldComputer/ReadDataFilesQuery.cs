/*
 * Path of the data files to read.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class ReadDataFilesQuery
	{
		public string FilePath { get; set; }
	}
}
