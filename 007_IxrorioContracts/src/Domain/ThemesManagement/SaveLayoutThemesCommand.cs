namespace Ixrorio.Contracts.Domain.ThemesManagement
{
    /// <summary>
    /// Save or override a group of Layout themes
    /// </summary>
    public class SaveLayoutThemesCommand
    {
        /// <summary>
        /// Gets or sets the collection of themes to save.
        /// </summary>
        public ThemeToSave[] ThemesToSave { get; set; }
    }
}
