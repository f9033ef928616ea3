/*
 * Mirrors the form theme addition for the override case, with the same four layout properties and
 * the same stored string, and it reuses DynaFormThemeSerializedContent as the carrier in both
 * directions. AddContent moves a payload onto the properties. GetSerializedContent rebuilds the
 * payload and serializes it, unless the theme type is User, in which case the stored
 * SerializedContent is returned untouched. That stored value is written only through
 * SetSerializedContent.
 */
using System;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    public class FormThemeOverride : Entity, IAggregateRoot
    {
        public virtual DynaFormSurface SurfaceSettings { get; set; }
        public virtual DynaFormItem[] Items { get; set; }
        public virtual PaperSettings PaperSettings { get; set; }
        public virtual bool PageBreakAfter { get; set; }
        public virtual BasedOnMode BasedOnMode { get; set; }
        public virtual Guid FacilitySpecificOutputId { get; set; }
        public virtual bool IsInstalled { get; set; }
        public virtual bool IsOverride { get; set; }
        public virtual string Name { get; set; }
        public virtual string SerializedContent { get; protected set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public virtual ThemeOutput ThemeType { get; set; }
        public virtual Guid? UserProfileId { get; set; }

        public virtual void SetSerializedContent(string content)
        {
            SerializedContent = content;
        }

        /// <summary>
        /// Overwrites all four layout members, including with null; the Items array is shared with
        /// the payload, and a null payload throws.
        /// </summary>
        public virtual void AddContent(DynaFormThemeSerializedContent contents)
        {
            SurfaceSettings = contents.SurfaceSettings;
            Items = contents.Items;
            PaperSettings = contents.PaperSettings;
            PageBreakAfter = contents.PageBreakAfter;
        }

        public virtual string GetSerializedContent(IObjectSerializer serializer)
        {
            // User themes return only what SetSerializedContent stored, never a value built from
            // the properties.
            if (ThemeType == ThemeOutput.User)
            {
                return SerializedContent;
            }

            var serializedContent = new DynaFormThemeSerializedContent
            {
                SurfaceSettings = SurfaceSettings,
                Items = Items,
                PaperSettings = PaperSettings,
                PageBreakAfter = PageBreakAfter
            };

            return serializer.Serialize(serializedContent);
        }
    }
}
