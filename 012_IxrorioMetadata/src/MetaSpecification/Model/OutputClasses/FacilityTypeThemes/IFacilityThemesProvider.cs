/*
 * Reads FacilityTypeThemeInfoForQuery entries either for a given user Guid or with no user filter.
 */
using System;
using System.Collections.Generic;
using Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    public interface IFacilityThemesProvider
    {
        IEnumerable<FacilityTypeThemeInfoForQuery> GetFacilityTypeThemes(Guid userId);

        IEnumerable<FacilityTypeThemeInfoForQuery> GetAllFacilityTypeThemes();
    }
}
