/*
 * Source path and file name plus a destination name for a receive.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class ReceiveFileFromAllegroToDestinationCommand
	{
		public string PathAndFileName { get; set; }
		public string DestinationName { get; set; }
	}
}
