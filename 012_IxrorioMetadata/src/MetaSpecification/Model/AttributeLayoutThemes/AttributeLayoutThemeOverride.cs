/*
 * One stored override theme row. Its Id comes from the Entity base and must be set before Create,
 * because the override repository inserts it rather than letting the database generate it.
 */
using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public class AttributeLayoutThemeOverride : Entity, IAggregateRoot
    {
        public virtual string Name { get; set; }
        public virtual string SerializedContent { get; set; }
        public virtual Guid? UserProfileId { get; set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public AttributeLayoutThemeOverride() { }
    }
}
