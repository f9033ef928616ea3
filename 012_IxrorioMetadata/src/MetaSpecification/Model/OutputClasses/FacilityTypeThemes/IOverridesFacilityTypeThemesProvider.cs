/*
 * Contract with one parameterless read that returns overriding FacilityTypeThemeInfoForQuery
 * entries as a sequence.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
	public interface IOverridesFacilityTypeThemesProvider
	{
		IEnumerable<FacilityTypeThemeInfoForQuery> GetFacilityTypeThemeOverrides();
	}
}
