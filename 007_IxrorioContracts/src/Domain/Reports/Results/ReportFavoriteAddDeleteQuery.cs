/*
 * Request to add or remove a report favorite, given an access level, an FSO id, a user string and
 * an add flag.
 */
using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Domain.Reports.Results
{
	public class ReportFavoriteAddDeleteQuery
	{
		public ThemeAccessLevel Public { get; set; }
		public Guid FsoId { get; set; }
		public string User { get; set; }
		public bool AddFavorite { get; set; }
	}
}
