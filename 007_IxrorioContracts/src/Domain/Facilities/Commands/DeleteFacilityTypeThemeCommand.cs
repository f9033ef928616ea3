using System;

namespace Ixrorio.Contracts.Domain.Facilities.Commands
{
	/// <summary>
	/// Represents the Command for DeleteFacilityTypeTheme
	/// </summary>
	public class DeleteFacilityTypeThemeCommand
	{
		/// <summary>
		/// Id for the Facility Type Theme
		/// </summary>
		public virtual Guid FacilityTypeThemeId { get; set; }
	}
}
