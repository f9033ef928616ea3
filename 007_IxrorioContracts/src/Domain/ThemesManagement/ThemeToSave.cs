using Ixrorio.Core.Primitives;
using System;

namespace Ixrorio.Contracts.Domain.ThemesManagement
{
    /// <summary>
    /// Save a theme (and create if necessary) with the specified options
    /// </summary>
    public class ThemeToSave
    {
        /// <summary>
        /// Gets or sets the theme to save
        /// Leave empty to create new themes
        /// Set existing theme Id to save/override existing themes
        /// </summary>
        public Guid ID { get; set; }

        /// <summary>
        /// Gets or sets the name of the theme to save during creation
        /// Leave null or empty to ignore for save/override
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the specified userProfileId to store in the theme.
        /// If not specified and if themePath is not a shared path the profile ID used will be the profile currently logged in
        /// </summary>
        public Guid? UserProfileID { get; set; }

        /// <summary>
        /// Gets or sets the mode on which the new theme is based on.
        /// </summary>
        public BasedOnMode BasedOnMode { get; set; }

        /// <summary>
        /// Gets or sets the object to save
        /// </summary>
        public object OverrideObject { get; set; }
    }
}
