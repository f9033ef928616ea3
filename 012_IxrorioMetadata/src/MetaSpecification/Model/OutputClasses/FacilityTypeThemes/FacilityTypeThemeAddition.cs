using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    /// <summary>
    /// A facility type theme the customer added; SerializedContent holds the facility type names.
    /// </summary>
    public class FacilityTypeThemeAddition : Entity, IAggregateRoot
    {
        public virtual string Name { get; set; }
        public virtual ThemeAccessLevel AccessLevel { get; set; }
        public virtual string SerializedContent { get; set; }
        public virtual Guid? UserProfileId { get; set; }
        public virtual bool IsInstalled { get; set; }
        public virtual DateTime? CreatedDateTime { get; set; }
        public virtual Guid? CreatedUserProfileId { get; set; }
    }
}
