/*
 * One stored addition theme row. The attributes are kept as serialized text in SerializedContent,
 * and Id comes from the Entity base, filled in by the repository on Create.
 */
using System;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Domain;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public class AttributeLayoutThemeAddition : Entity, IAggregateRoot
    {
        public virtual string Name { get; set; }
        public virtual string SerializedContent { get; set; }
        public virtual Guid? UserProfileId { get; set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public AttributeLayoutThemeAddition() { }
    }
}
