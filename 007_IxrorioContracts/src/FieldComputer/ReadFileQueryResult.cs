/*
 * File content as an array of strings.
 */
namespace Ixrorio.Contracts.FieldComputer
{
	public class ReadFileQueryResult
	{
		public string[] File { get; set; }
	}
}
