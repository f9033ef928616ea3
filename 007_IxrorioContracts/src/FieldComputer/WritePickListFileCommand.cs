/*
 * Path, file name and contents of a pick list file.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class WritePickListFileCommand
	{
		public string Path { get; set; }
		public string FileName { get; set; }
		public string PickListFileContents { get; set; }
	}
}
