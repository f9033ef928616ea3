namespace Ixrorio.Contracts.Domain.ThemesManagement
{
    /// <summary>
    /// Save or override a group of Sort themes
    /// </summary>
    public class SaveSortThemesCommand
    {
        /// <summary>
        /// Gets or sets the collection of themes to save.
        /// </summary>
        public ThemeToSave[] ThemesToSave { get; set; }
    }
}
