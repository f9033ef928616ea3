/*
 * Saves or updates an array of FacilityTypeThemeInfo on behalf of a user Guid and reports the
 * outcome as a CommandResult.
 */
using System;
using Meldemex.Core.Commands;
using Ixrorio.Contracts.Domain.Facilities.FacilityTypeTheme;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    public interface IFacilityThemesUpdateProvider
    {
        CommandResult SaveOrUpdate(FacilityTypeThemeInfo[] facilityTypeThemeInfo, Guid userId);        
    }
}
