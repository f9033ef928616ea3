namespace Ixrorio.Contracts.Domain.ThemesManagement
{
    /// <summary>
    /// Save or override a group of Prompt themes
    /// </summary>
    public class SavePromptsCommand
    {
        /// <summary>
        /// Gets or sets the collection of themes to save.
        /// </summary>
        public ThemeToSave[] ThemesToSave { get; set; }
    }
}
