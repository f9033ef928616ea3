/*
 * Path and file name of the file list to send.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class SendFilesInListToAllegroCommand
	{
		public string Path { get; set; }
		public string FileName { get; set; }
	}
}
