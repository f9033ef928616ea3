/*
 * Path of the folder to remove.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class RemoveFolderOnAllegroCommand
	{
		public string Path { get; set; }
	}
}
