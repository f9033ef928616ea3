using System;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
	/// <summary>
	/// Represents the Command for Revert FacilityTypeTheme
	/// </summary>
	public class RevertFacilityTypeThemeCommand
	{
		/// <summary>
		/// Id for the Facility Type Theme
		/// </summary>
		public virtual Guid FacilityTypeThemeId { get; set; }
	}
}
