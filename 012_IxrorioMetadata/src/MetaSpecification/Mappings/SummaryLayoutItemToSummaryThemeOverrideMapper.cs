/*
 * Builds a new SummaryThemeOverride from a SummaryLayoutItem, copying the same thirteen values as
 * the summary addition mapper, IsOverride included; it differs only in the type it creates.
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
    public class SummaryLayoutItemToSummaryThemeOverrideMapper : ISummaryLayoutItemToSummaryThemeOverrideMapper {
        #region Public Methods and Operators

        /// <summary>
        /// The map.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <returns>
        /// The <see cref="SummaryThemeOverride"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public SummaryThemeOverride Map(SummaryLayoutItem source) {
            // A null item throws ArgumentNullException before anything is built.
            if (source == null) throw new ArgumentNullException("source");
            // Values are assigned as-is without deep copying, so any reference-typed value, such
            // as RowFields or Summations if they are collections, is shared between the item and
            // the override.
            return new SummaryThemeOverride {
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
