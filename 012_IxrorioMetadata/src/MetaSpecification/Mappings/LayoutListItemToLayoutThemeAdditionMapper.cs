/*
 * Turns a LayoutListItem into a new LayoutThemeAddition. Each column entry becomes a
 * LayoutContent, and the item's settings and identity fields are copied as they are. Columns keep
 * their source order, and a missing or empty column list yields an empty Content array, never
 * null.
 */
using System;
namespace Ixrorio.Metadata.MetaSpecification.Mappings {
    using System.Linq;

    using Meldemex.Core.Mapper;

    using Ixrorio.Contracts.Domain.Themes.Layout;
    using Ixrorio.Core.Domain;
    using Ixrorio.Metadata.MetaSpecification.Model.Preferences;
    using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
    /// <summary>
    /// The layout list item to layout theme mapper.
    /// </summary>
    public class LayoutListItemToLayoutThemeAdditionMapper : ILayoutListItemToLayoutThemeAdditionMapper {
        #region Public Methods and Operators

        /// <summary>
        /// The map.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <returns>
        /// The <see cref="LayoutThemeAddition"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public LayoutThemeAddition Map(LayoutListItem source) {
            if(source == null) throw new ArgumentNullException("source");
            var addition = new LayoutThemeAddition();
            // Null and empty lists both take the else branch, so Content is always a non-null
            // array.
            if(source.Content != null && source.Content.Any()) {
                // Each column becomes one LayoutContent: ToToken turns its meta property key into
                // a token, ColumnWidth becomes Width, and WrapHeader becomes WrapText. ToArray
                // runs the projection once, so later reads do not repeat it.
                addition.Content = source.Content.Select(x => new LayoutContent{ PropertyKey = Ixrorio.Metadata.MetaProperties.MetaPropertyKeyExtensions.ToToken(x.MetaPropertyKey), Width =x.ColumnWidth, WrapText = x.WrapHeader }).ToArray();
            } else {
                addition.Content = new LayoutContent[]{};
            }
            addition.Settings = source.Settings;
            addition.Id = source.Id;
            addition.Name = source.Name;
            addition.ThemeType = source.ThemeType;
            addition.ThemeAccessLevel = source.ThemeAccessLevel;
            addition.FacilitySpecificOutputId = source.FacilitySpecificOutputId;
            addition.IsInstalled = source.IsInstalled;
            addition.BasedOnMode = source.BasedOnMode;
            // IsOverride is not assigned here, so the addition keeps that property's default,
            // whereas the override mapper copies it from the item.
            return addition;
        }

        #endregion
    }
}
