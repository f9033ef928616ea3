/*
 * Persistent entity and aggregate root for a facility type theme, holding its name, access level,
 * owning user id and its facility type list kept as serialized text.
 */
using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.FacilityTypeThemes
{
    public class FacilityTypeThemeForQuery : Entity, IAggregateRoot
    {
        public virtual string Name { get; set; }

        public virtual ThemeAccessLevel AccessLevel { get; set; }

        public virtual Guid UserProfileId { get; set; }

        public virtual string SerializedContent { get; set; }
    }
}
