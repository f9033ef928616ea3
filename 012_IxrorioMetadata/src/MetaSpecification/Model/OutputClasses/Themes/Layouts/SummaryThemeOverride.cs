using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
using Ixrorio.Core.Domain;
using Ixrorio.Core.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts
{
    /// <summary>
    /// Represents a user based theme, that overrides an existing user or plan made output
    /// Summary theme that stores its layout both as separate properties and as serialized content;
    /// the two only agree after AddContent or SetSerializedContent is called with matching data.
    /// </summary>
    /// <seealso cref="Ixrorio.Core.Domain.Entity" />
    public class SummaryThemeOverride : Entity, IAggregateRoot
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
        /// <summary>
        /// Set only through SetSerializedContent; it is not refreshed when the layout properties
        /// change.
        /// </summary>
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
        /// Properties are assigned by reference from contents, and null members overwrite existing
        /// values.
        /// Copies all five layout parts from the payload, overwriting each one, including with
        /// null; a null payload throws.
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
        /// Rebuilds the content from the properties on every call, so SerializedContent must be set
        /// from this result before a save for the change to persist.
        /// Builds a fresh payload from the current properties and serializes it; it does not read
        /// or update SerializedContent.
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
