/*
 * Describes one facility-type theme for queries: id, name, access level, an optional owning user
 * profile, the facility types it covers, and install and override flags.
 */
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using System;

namespace Ixrorio.Contracts.Query.Facilities.FacilityTypeTheme
{
    public class FacilityTypeThemeInfoForQuery
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public ThemeAccessLevel AccessLevel { get; set; }
        public Guid? UserProfileId { get; set; }
        public string[] FacilityTypes { get; set; }
        public bool IsInstalled { get; set; }
        public bool IsOverride { get; set; }
    }
}
