using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    /// <summary>
    /// The customer's override of a facility type theme; it keeps the id of the theme it replaces.
    /// </summary>
    public class FacilityTypeThemeOverride : Entity, IAggregateRoot
    {
        public virtual string Name { get; set; }
        public virtual ThemeAccessLevel AccessLevel { get; set; }
        public virtual string SerializedContent { get; set; }
        public virtual Guid? UserProfileId { get; set; }
        public virtual DateTime? CreatedDateTime { get; set; }
        public virtual Guid? CreatedUserProfileId { get; set; }
        public virtual DateTime? LastUpdateDateTime { get; set; }
        public virtual Guid? LastUserProfileId { get; set; }
    }
}
