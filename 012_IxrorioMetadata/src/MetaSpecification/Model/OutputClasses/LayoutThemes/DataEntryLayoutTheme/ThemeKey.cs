using System;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
    /// <summary>
    /// Identifies an installed layout theme, as listed by IInstalledThemeKeyProvider.
    /// </summary>
    public class ThemeKey
    {
        public Guid Id { get; set; }
        public Guid FacilitySpecificOutputId { get; set; }
        public string Name { get; set; }
    }
}
