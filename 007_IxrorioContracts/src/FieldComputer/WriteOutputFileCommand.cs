/*
 * Path, file name and contents of an output file.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class WriteOutputFileCommand
	{
		public string Path { get; set; }
		public string FileName { get; set; }
		public string OutputFileContents { get; set; }
	}
}
