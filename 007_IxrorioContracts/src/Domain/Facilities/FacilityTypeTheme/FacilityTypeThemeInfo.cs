/*
 * Data record for a theme: its Guid, its name, a ThemeAccessLevel and an array of facility type
 * strings, all of which are settable.
 */
using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Domain.Facilities.FacilityTypeTheme
{
	public class FacilityTypeThemeInfo
	{
		public Guid Id { get; set; }
		public string Name { get; set; }

		public ThemeAccessLevel AccessLevel { get; set; }
		public string[] FacilityTypes { get; set; }
	}
}
