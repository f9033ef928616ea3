namespace Ixrorio.Contracts.Domain.ThemesManagement
{
    /// <summary>
    /// Save or override a group of DynaForm themes
    /// </summary>
    public class SaveDynaFormThemesCommand
    {
        /// <summary>
        /// Gets or sets the collection of themes to save.
        /// </summary>
        public ThemeToSave[] ThemesToSave { get; set; }
    }
}
