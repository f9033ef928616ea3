/*
 * Contract with a single parameterless read that returns added FacilityTypeThemeInfoForQuery
 * entries as a sequence.
 */
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
	public interface IAdditionsFacilityTypeThemesProvider
	{
		IEnumerable<FacilityTypeThemeInfoForQuery> GetFacilityTypeThemeAdditions();
	}
}
