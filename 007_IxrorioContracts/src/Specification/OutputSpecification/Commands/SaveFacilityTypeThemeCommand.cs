/*
 * Command carrying an array of facility type theme info records to save for one user.
 */
using System;
using Ixrorio.Contracts.Domain.Facilities.FacilityTypeTheme;

namespace Ixrorio.Contracts.Specification.OutputSpecification.Commands
{
    public class SaveFacilityTypeThemeCommand
    {
        public FacilityTypeThemeInfo[] FacilityTypeThemeInfo { get; set; }
        public Guid UserId { get; set; }
    }
}
