using Ixrorio.Core.Matrix;

namespace Ixrorio.Contracts.Domain.FieldComputer
{
	/// <summary>
	/// This contains an array of the newly inspected data.
	/// </summary>
	public class FieldComputerOutputModel
	{
		/// <summary>
		/// These are all the sites in one output file.
		/// </summary>
		public FieldComputerSiteData[] Sites { get; set; }
		/// <summary>
		/// These are the pick lists that the sites refer to.
		/// </summary>
		public FieldComputerPickList[] PickLists { get; set; }
	}
}
