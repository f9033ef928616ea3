/*
 * Alongside an Initialize step, returns ThemeKey arrays split two ways: layout versus report
 * layout, each for route or schedule.
 */
using Ixrorio.Metadata.MetaSpecification.Model;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
    public interface IInstalledThemeKeyProvider
    {
        void Initialize();
        ThemeKey[] LayoutThemeKeysForRoute();
        ThemeKey[] LayoutThemeKeysForSchedule();
        ThemeKey[] ReportLayoutThemesKeysForRoute();
        ThemeKey[] ReportLayoutThemesKeysForSchedule();
    }
}
