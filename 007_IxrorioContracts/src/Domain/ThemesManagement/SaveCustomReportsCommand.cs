namespace Ixrorio.Contracts.Domain.ThemesManagement
{
    /// <summary>
    /// Save or override a group of Custom Reports themes
    /// </summary>
    public class SaveCustomReportsCommand
    {
        /// <summary>
        /// Gets or sets the collection of Custom Reports to save.
        /// </summary>
        public ThemeToSave[] ThemsToSave { get; set; }
    }
}
