/*
 * Asks for report favorites by a single user id.
 */
using System;

namespace Ixrorio.Contracts.Domain.Reports.Results
{
	public class GetReportFavoriteListQuery
	{
		public Guid UserId { get; set; }
	}
}
