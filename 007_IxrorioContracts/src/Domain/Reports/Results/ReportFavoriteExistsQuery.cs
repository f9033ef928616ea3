/*
 * Pairs a user profile id with a report FSO id for an existence check.
 */
using System;

namespace Ixrorio.Contracts.Domain.Reports.Results
{
	public class ReportFavoriteExistsQuery
	{
		public Guid UserProfileId { get; set; }
		public Guid ReportFsoId { get; set; }
	}
}
