/*
 * Holds a dynamic-form theme layout in two shapes: four layout properties (surface, items, paper
 * settings, page-break flag) and a serialized string. AddContent copies a
 * DynaFormThemeSerializedContent payload onto the properties. GetSerializedContent packs those
 * properties back into the same payload and passes it to the supplied serializer, except for user
 * themes, which return the stored string instead. SetSerializedContent is the only public way to
 * change that stored string. The payload class is declared beside the entity, and both directions
 * use it.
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
    public class FormThemeAddition : Entity, IAggregateRoot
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
        /// <summary>
        /// The setter is protected, so outside derived types only SetSerializedContent changes this
        /// value.
        /// </summary>
        public virtual string SerializedContent { get; protected set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public virtual ThemeOutput ThemeType { get; set; }
        public virtual Guid? UserProfileId { get; set; }

        public virtual void SetSerializedContent(string content)
        {
            SerializedContent = content;
        }

        /// <summary>
        /// A null payload throws. Every member is assigned even when null, and Items ends up
        /// sharing the payload's array rather than a copy.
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
            // For a user theme the layout properties are ignored, and the result stays null until
            // SetSerializedContent has run; AddContent alone does not change what a user theme
            // serializes to.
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

    public class DynaFormThemeSerializedContent
    {
        public DynaFormSurface SurfaceSettings { get; set; }
        public DynaFormItem[] Items { get; set; }
        public PaperSettings PaperSettings { get; set; }
        public bool PageBreakAfter { get; set; }
    }
}
