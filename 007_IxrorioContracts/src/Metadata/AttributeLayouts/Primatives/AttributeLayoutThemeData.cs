/*
 * Transfer shape for one theme layout: identity, name, access level, an optional owning user
 * profile, install and override flags, and its property customization attributes.
 */
using System;
using Ixrorio.Contracts.Domain.PropertySources.Primitives;
using Ixrorio.Contracts.Metadata.AttributeLayouts;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Contracts.Metadata.AttributeLayouts.Primatives
{   

    public class AttributeLayoutThemeData
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public ThemeAccessLevel ThemeAccessLevel { get; set; }
        /// <summary>
        /// Nullable, so a theme can carry no user profile.
        /// </summary>
        public Guid? UserProfileId { get; set; }
        public bool IsInstalled { get; set; }
        public bool IsOverride { get; set; }
        public PropertyCustomizationAttribute[] Attributes { get; set; }
    }
}
