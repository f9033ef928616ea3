/*
 * Asks for file info given a file location, a file type and a set of files.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class GetFieldComputerFileInfoQuery
	{
		public RetrieveFileLocation FileLocation { get; set; }
		public  RetrieveFileType FileType { get; set; }
		public FieldComputerFileInfo[] Files { get; set; }
	}
}
