namespace Ixrorio.Contracts.Domain.ThemesManagement
{
    /// <summary>
    /// Save or override a group of Graph themes
    /// </summary>
    public class SaveGraphThemeCommand
    {
        /// <summary>
        /// Gets or sets the collection of themes to save.
        /// </summary>
        public ThemeToSave[] ThemesToSave { get; set; }
    }
}
