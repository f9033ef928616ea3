/*
 * Builds a new FormThemeAddition from a DynaFormLayout by copying, one to one, its identity, theme
 * type and access level, install and override flags, paper and surface settings, and items.
 */
namespace Ixrorio.Metadata.MetaSpecification.Mappings {
    using System;

    using Meldemex.Core.Mapper;

    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.DynaForm;
    using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

    /// <summary>
    /// The dyna form layout to form theme addition mapper.
    /// </summary>
    public class DynaFormLayoutToFormThemeAdditionMapper : IDynaFormLayoutToFormThemeAdditionMapper {
        #region Public Methods and Operators

        /// <summary>
        /// The map.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <returns>
        /// The <see cref="FormThemeAddition"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public FormThemeAddition Map(DynaFormLayout source) {
            // A null layout throws ArgumentNullException before any object is built.
            if (source == null) throw new ArgumentNullException("source");
            // Every value is assigned as-is rather than deep-copied, so any reference-typed value,
            // such as Items or the settings objects if they are classes, is shared between the
            // layout and the new theme addition.
            return new FormThemeAddition {
                Id = source.Id,
                Name = source.Name,
                ThemeType = source.ThemeType,
                ThemeAccessLevel = source.ThemeAccessLevel,
                FacilitySpecificOutputId = source.FacilitySpecificOutputId,
                IsInstalled = source.IsInstalled,
                BasedOnMode = source.BasedOnMode,
                IsOverride = source.IsOverride,
                PaperSettings = source.PaperSettings,
                SurfaceSettings = source.SurfaceSettings,
                Items = source.Items
            };
        }

        #endregion
    }
}
