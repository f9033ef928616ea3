/*
 * Path, text contents and the encoding to write them with.
 */
using System.Text;

namespace Ixrorio.Contracts.FieldComputer
{
	public class WriteFileCommand
	{
		public string PathAndFileName { get; set; }
		public string OutputFileContents { get; set; }
		public Encoding Encoding { get; set; }
	}
}
