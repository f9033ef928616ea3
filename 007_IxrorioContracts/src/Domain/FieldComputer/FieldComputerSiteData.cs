using Ixrorio.Core.Matrix;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Contracts.Domain.FieldComputer
{
	/// <summary>
	/// This is an asset such as a Tester Station or WebExpress. This asset 
	/// must already exist or be scheduled to be created such as a work order.
	/// </summary>
	public class FieldComputerSiteData
	{
		/// <summary>
		/// These are the prompts captured for this one site.
		/// </summary>
		public FieldComputerPromptData[] Prompts { get; set; }
		/// <summary>
		/// This is the site's row of matrix data.
		/// </summary>
		public IMatrixRow RowData { get; set; }
	}
}
