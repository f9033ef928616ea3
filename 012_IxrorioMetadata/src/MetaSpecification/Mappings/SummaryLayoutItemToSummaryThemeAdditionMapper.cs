/*
 * Builds a new SummaryThemeAddition from a SummaryLayoutItem. It copies the column field, row
 * fields, summations, print options, paper settings and the common theme fields one to one, with
 * no conversion.
 */
using System;
namespace Ixrorio.Metadata.MetaSpecification.Mappings {
    using Meldemex.Core.Mapper;

    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Summary;
    using Ixrorio.Core.Domain;
    using Ixrorio.Metadata.MetaSpecification.Model.Preferences;
    using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

    /// <summary>
    /// The summary layout item to summary theme mapper.
    /// </summary>
    public class SummaryLayoutItemToSummaryThemeAdditionMapper : ISummaryLayoutItemToSummaryThemeAdditionMapper {
        #region Public Methods and Operators

        /// <summary>
        /// The map.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <returns>
        /// The <see cref="SummaryThemeAddition"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public SummaryThemeAddition Map(SummaryLayoutItem source) {
            // A null item throws ArgumentNullException before anything is built.
            if (source == null) throw new ArgumentNullException("source");
            // No value is transformed or deep-copied, so any reference-typed value, such as a
            // collection in RowFields or Summations, is shared by the item and the new theme, and
            // a change through either one is seen by both.
            return new SummaryThemeAddition {
                ColumnField = source.ColumnField, 
                Id = source.Id, 
                Name = source.Name, 
                ThemeType = source.ThemeType, 
                ThemeAccessLevel = source.ThemeAccessLevel, 
                FacilitySpecificOutputId = source.FacilitySpecificOutputId, 
                IsInstalled = source.IsInstalled, 
                BasedOnMode = source.BasedOnMode, 
                IsOverride = source.IsOverride, 
                PaperSettings = source.PaperSettings, 
                PrintOptions = source.PrintOptions, 
                RowFields = source.RowFields, 
                Summations = source.Summations
            };
        }

        #endregion
    }
}
