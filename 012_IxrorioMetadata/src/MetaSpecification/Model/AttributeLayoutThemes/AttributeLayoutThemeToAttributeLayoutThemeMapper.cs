/*
 * Copies the fields of one AttributeLayoutTheme onto another. The one-argument Map creates a fresh
 * target and delegates to the two-argument Map, which fills an existing object in place and
 * returns it. IsInstalled is not copied, so the target keeps its own value; a fresh target leaves
 * it false.
 */
using System;
using Meldemex.Core.Mapper;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    public class AttributeLayoutThemeToAttributeLayoutThemeMapper : IAttributeLayoutThemeToAttributeLayoutThemeMapper
    {
        public AttributeLayoutTheme Map(AttributeLayoutTheme source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            var toReturn = new AttributeLayoutTheme();

            Map(source, toReturn);

            return toReturn;
        }

        public AttributeLayoutTheme Map(AttributeLayoutTheme source, AttributeLayoutTheme existing)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }

            if (existing == null)
            {
                throw new ArgumentNullException("existing");
            }

            // The Attributes getter returns a copy and the setter refills the target's own list,
            // so the two themes end up with separate lists holding the same attribute objects.
            existing.Attributes = source.Attributes;
            existing.Id = source.Id;
            existing.IsOverride = source.IsOverride;
            existing.Name = source.Name;
            existing.ThemeAccessLevel = source.ThemeAccessLevel;
            existing.UserProfileId = source.UserProfileId;

            return existing;
        }
    }
}
