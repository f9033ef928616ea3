/*
 * Contract with one parameterless read that returns installed FacilityTypeThemeInfoForQuery
 * entries.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
	public interface IInstalledFacilityTypeThemesProvider
	{
		IEnumerable<FacilityTypeThemeInfoForQuery> GetFacilityTypeThemes();
	}
}
