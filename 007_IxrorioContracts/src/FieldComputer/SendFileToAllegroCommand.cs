/*
 * Source path, file name and destination name for a send.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class SendFileToAllegroCommand
	{
		public string Path { get; set; }
		public string FileName { get; set; }
		public string DestinationName { get; set; }
	}
}
