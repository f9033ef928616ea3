using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Domain.Reports.Commands
{
	public class DeleteReportFavoriteCommand
	{
		public ThemeAccessLevel AccessLevel { get; set; }
		public Guid ReportFsoId { get; set; }

		/// <summary>
		/// Null is public, when user theme - enters the user profile Id
		/// </summary>
		public Guid? UserProfileId { get; set; }
	}
}
