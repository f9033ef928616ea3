/*
 * Path of a single file to read.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class ReadFileQuery
	{
		public string FilePath { get; set; }
	}
}
