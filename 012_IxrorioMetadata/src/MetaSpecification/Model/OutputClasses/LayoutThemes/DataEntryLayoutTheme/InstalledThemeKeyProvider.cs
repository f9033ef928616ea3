using System;
using System.Linq;
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
    /// <summary>
    /// Keys of the installed layout themes based on a route or a schedule. Summary and graph themes
    /// are the report layouts; every other output type is a data entry layout. The keys are built
    /// once, on first use.
    /// </summary>
    [ExcludeFromScan]
    public class InstalledThemeKeyProvider : IInstalledThemeKeyProvider
    {
        private readonly IInstalledMetaLayoutThemesItemsDataLoader _dataLoader;
        private readonly Lazy<MetaLayoutThemesItem[]> _items;

        public InstalledThemeKeyProvider(IInstalledMetaLayoutThemesItemsDataLoader dataLoader)
        {
            _dataLoader = dataLoader;
            _items = new Lazy<MetaLayoutThemesItem[]>(() => _dataLoader.GetMetaLayoutThemesItems());
        }

        public void Initialize()
        {
            var firstCall = _items.Value;
        }

        public ThemeKey[] LayoutThemeKeysForRoute()
        {
            return GetKeys(BasedOnModeType.Route, false);
        }

        public ThemeKey[] LayoutThemeKeysForSchedule()
        {
            return GetKeys(BasedOnModeType.Schedule, false);
        }

        public ThemeKey[] ReportLayoutThemesKeysForRoute()
        {
            return GetKeys(BasedOnModeType.Route, true);
        }

        public ThemeKey[] ReportLayoutThemesKeysForSchedule()
        {
            return GetKeys(BasedOnModeType.Schedule, true);
        }

        private ThemeKey[] GetKeys(BasedOnModeType basedOnMode, bool report)
        {
            return _items.Value
                .Where(x => x.BasedOnModeType == basedOnMode && IsReport(x) == report)
                .Select(x => new ThemeKey { Id = new Guid(x.Id), FacilitySpecificOutputId = new Guid(x.ParentId), Name = x.Name })
                .ToArray();
        }

        private static bool IsReport(MetaLayoutThemesItem x)
        {
            return x.ThemeOutputType == ThemeOutputType.Summary || x.ThemeOutputType == ThemeOutputType.Graph;
        }
    }
}
