/*
 * Keeps a summary theme addition whose layout has five parts: row fields, one column field,
 * summations, print options and paper settings. AddContent copies a SummaryThemeSerializedContent
 * payload onto these properties. GetSerializedContent builds that payload from the properties and
 * serializes it on every call, for every theme type. SetSerializedContent stores a string
 * separately, and the other two methods neither read nor update it, so the two stay in step only
 * when the caller writes one from the other.
 */
using Meldemex.Core.Extensions;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    /// <summary>
    /// Represents a user based theme, that adds to an existing user or plan made output
    /// </summary>
    /// <seealso cref="Ixrorio.Core.Domain.Entity" />
    /// <seealso cref="Ixrorio.Core.Domain.IAggregateRoot" />
    public class SummaryThemeAddition : Entity, IAggregateRoot
    {
        public virtual BasedOnMode BasedOnMode { get; set; }
        public virtual SummaryLayoutColumnField ColumnField { get; set; }
        public virtual System.Guid FacilitySpecificOutputId { get; set; }
        public virtual bool IsInstalled { get; set; }
        public virtual bool IsOverride { get; set; }
        public virtual string Name { get; set; }
        public virtual PaperSettings PaperSettings { get; set; }
        public virtual SummaryPrintOptions PrintOptions { get; set; }
        public virtual SummaryLayoutRowField[] RowFields { get; set; }
        public virtual string SerializedContent { get; protected set; }
        public virtual SummaryLayoutSummation[] Summations { get; set; }
        public virtual ThemeAccessLevel ThemeAccessLevel { get; set; }
        public virtual ThemeOutput ThemeType { get; set; }
        public virtual System.Guid? UserProfileId { get; set; }

        public virtual void SetSerializedContent(string content)
        {
            SerializedContent = content;
        }

        /// <summary>
        /// Every part is overwritten even when the payload's member is null. The arrays are shared
        /// with the payload rather than copied, and a null payload throws.
        /// </summary>
        public virtual void AddContent(SummaryThemeSerializedContent contents)
        {
            RowFields = contents.RowFields;
            ColumnField = contents.ColumnField;
            Summations = contents.Summations;
            PrintOptions = contents.PrintOptions;
            PaperSettings = contents.PaperSettings;
        }

        /// <summary>
        /// Unlike the form themes, this never falls back to SerializedContent, so a user theme is
        /// also serialized from its properties.
        /// </summary>
        public virtual string GetSerializedContent(IObjectSerializer serializer)
        {
            var serializedContent = new SummaryThemeSerializedContent
            {
                RowFields = RowFields,
                ColumnField = ColumnField,
                Summations = Summations,
                PrintOptions = PrintOptions,
                PaperSettings = PaperSettings
            };

            return serializer.Serialize(serializedContent);
        }
    }
}
