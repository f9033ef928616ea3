/*
 * Turns a LayoutListItem into a new LayoutThemeOverride, using the same column projection and
 * field copies as the addition mapper plus the IsOverride flag.
 */
using System;
namespace Ixrorio.Metadata.MetaSpecification.Mappings {
    using System.Linq;
    using Meldemex.Core.Mapper;
    using Ixrorio.Contracts.Domain.Themes.Layout;
    using Ixrorio.Core.Domain;
    using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
    /// <summary>
    /// The layout list item to layout theme mapper.
    /// </summary>
    public class LayoutListItemToLayoutThemeOverrideMapper : ILayoutListItemToLayoutThemeOverrideMapper {
        #region Public Methods and Operators

        /// <summary>
        /// The map.
        /// </summary>
        /// <param name="source">
        /// The source.
        /// </param>
        /// <returns>
        /// The <see cref="LayoutThemeOverride"/>.
        /// </returns>
        /// <exception cref="ArgumentNullException"></exception>
        public LayoutThemeOverride Map(LayoutListItem source) {
            if (source == null) throw new ArgumentNullException("source");
            var target = new LayoutThemeOverride();
            // Only null is special-cased here, because an empty column list passes through Select
            // and also yields an empty array; either way, Content is never null.
            if (source.Content != null) {
                // Each column yields one LayoutContent in source order: ToToken converts the key,
                // ColumnWidth goes to Width, and WrapHeader goes to WrapText.
                target.Content = source.Content.Select(x => new LayoutContent { PropertyKey = Ixrorio.Metadata.MetaProperties.MetaPropertyKeyExtensions.ToToken(x.MetaPropertyKey), Width = x.ColumnWidth, WrapText = x.WrapHeader }).ToArray();
            } else {
                target.Content = new LayoutContent[]{ };
            }
            target.Settings = source.Settings;
            target.Id = source.Id;
            target.Name = source.Name;
            target.ThemeType = source.ThemeType;
            target.ThemeAccessLevel = source.ThemeAccessLevel;
            target.FacilitySpecificOutputId = source.FacilitySpecificOutputId;
            target.IsInstalled = source.IsInstalled;
            target.BasedOnMode = source.BasedOnMode;
            // IsOverride is copied from the item rather than set to a fixed value, so the result
            // carries whatever flag the item has.
            target.IsOverride = source.IsOverride;
            return target;
        }

        #endregion
    }
}
