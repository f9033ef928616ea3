/*
 * Builds a new GraphThemeOverride from a GraphLayoutListItem. It copies the shared theme fields,
 * the override flag and the graph mode one to one, and converts the starting height magnification
 * to decimal.
 */
using System;
namespace Ixrorio.Metadata.MetaSpecification.Mappings {
      using Meldemex.Core.Mapper;

    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
    using Ixrorio.Contracts.Specification.OutputSpecification.Primitives.Graph;
    using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

    /// <summary>
    /// The graph layout list item to graph theme override mapper.
    /// </summary>
    public class GraphLayoutListItemToGraphThemeOverrideMapper : IGraphLayoutListItemToGraphThemeOverrideMapper {
        #region Public Methods and Operators

        /// <summary>
        /// The map.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <returns>
        /// The <see cref="GraphThemeOverride"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public GraphThemeOverride Map(GraphLayoutListItem source) {
            // A null item throws ArgumentNullException before the result is built.
            if (source == null) throw new ArgumentNullException("source");
            // Every value is assigned as-is except StartingHeightMagnification, which is cast to
            // decimal; if that source value is floating-point, the cast throws OverflowException
            // for NaN, infinity, or numbers outside the decimal range.
            return new GraphThemeOverride {
                Id = source.Id,
                Name = source.Name,
                ThemeType = source.ThemeType,
                ThemeAccessLevel = source.ThemeAccessLevel,
                FacilitySpecificOutputId = source.FacilitySpecificOutputId,
                IsInstalled = source.IsInstalled,
                BasedOnMode = source.BasedOnMode,
                IsOverride = source.IsOverride,
                GraphMode = source.GraphMode,
                StartingHeightMagnification = (decimal)source.StartingHeightMagnification
            };
        }

        #endregion
    }
}
