/*
 * Carries what is needed to add a custom report: the active FSO, a name and description, a theme
 * access level, an optional user id, an email flag and the filter data.
 */
using System;
using Ixrorio.Contracts.Query.Filters.Primitives;
using Ixrorio.Contracts.Specification;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Domain.Reports.Commands
{
	public class AddCustomReportCommand
	{
		public ActiveFso ActiveFso { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public ThemeAccessLevel ThemeAccessLevel { get; set; }
		public Guid? UserId { get; set; }
		public bool IsEmail { get; set; }
		public FilterData Filters { get; set; }
	}
}
