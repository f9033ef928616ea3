/*
 * Merges three sources of layout themes into one array keyed by theme Id, built once on the first
 * GetLayouts call. Installed and addition themes form the baseline. An override whose Id matches a
 * baseline theme replaces it, and overrides with unmatched Ids are appended. The installed flag is
 * then recomputed for every resulting theme from the installed and addition sets alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Extensions;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Domain.Themes.Layout;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
    [ExcludeFromScan]
    public class LayoutThemesProvider : ILayoutThemesProvider
    {
        private readonly Lazy<LayoutThemeOverride[]> _themes;

        public LayoutThemesProvider(IInstalledLayoutThemesProvider installedLayoutThemesProvider,
            IAdditionsLayoutThemesProvider additionsLayoutThemesProvider,
            ILayoutOverridesProvider layoutOverridesProvider)
        {
            // The dependencies are captured by the lambda rather than stored in fields. The merge
            // runs once and its result is reused.
            _themes = new Lazy<LayoutThemeOverride[]>(() =>
            {
                return Initialize(installedLayoutThemesProvider, additionsLayoutThemesProvider,
                    layoutOverridesProvider);
            });
        }

        public IEnumerable<LayoutThemeOverride> GetLayouts()
        {
            return _themes.Value;
        }

        private static LayoutThemeOverride[] Initialize(IInstalledLayoutThemesProvider installedLayoutThemesProvider,
            IAdditionsLayoutThemesProvider additionsLayoutThemesProvider,
            ILayoutOverridesProvider layoutOverridesProvider)
        {
            // Additions are materialized first so they are enumerated only once.
            LayoutThemeAddition[] additionThemes = additionsLayoutThemesProvider.GetLayouts().ToArray();

            // ToDictionary throws ArgumentException on a duplicate Id, so each source needs unique
            // Ids. baselineById also requires that no addition reuses an installed theme's Id.
            Dictionary<Guid, LayoutThemeOverride> installedById =
                installedLayoutThemesProvider.GetLayouts().ToDictionary(x => x.Id);
            Dictionary<Guid, LayoutThemeOverride> additionsById =
                ConvertAdditionsToCommonType(additionThemes).ToDictionary(x => x.Id);
            Dictionary<Guid, LayoutThemeOverride> baselineById =
                installedById.Values.Concat(additionsById.Values).ToDictionary(x => x.Id);
            var overridesById = layoutOverridesProvider.GetLayouts().ToDictionary(x => x.Id);

            // Example: installed A and B, addition C, and overrides B' and D, all keyed by Id,
            // yield A, B', C and D. D is appended because no baseline theme has its Id.
            LayoutThemeOverride[] themes =
                baselineById.Values.Select((theme) => SelectOverrideOrBaseline(overridesById, theme))
                    .Concat(overridesById.Values.Where((o) => !baselineById.ContainsKey(o.Id))).ToArray();
            // Flags are set after selection, so an override that replaces an installed theme still
            // counts as installed.
            FlagInstalledLayouts(installedById, additionsById, themes);
            return themes;
        }

        /// <summary>
        /// Overwrites IsInstalled in place on every layout, overrides included. It is true when the
        /// Id belongs to an installed theme or to an addition whose own flag is set. An
        /// override-only Id, such as D above, always ends up false.
        /// </summary>
        private static void FlagInstalledLayouts(IDictionary<Guid, LayoutThemeOverride> installedById,
            IDictionary<Guid, LayoutThemeOverride> additionsById, IEnumerable<LayoutThemeOverride> layouts)
        {
            foreach (var layout in layouts)
            {
                var installed = installedById.ContainsKey(layout.Id);
                var addition = additionsById.TryGetValue(layout.Id, out var v) && v.IsInstalled;
                layout.IsInstalled = installed || addition;
            }
        }

        private static LayoutThemeOverride SelectOverrideOrBaseline(
            IDictionary<Guid, LayoutThemeOverride> overridesById, LayoutThemeOverride theme)
        {
            // An override replaces the baseline object entirely; no baseline fields are merged
            // into it.
            return overridesById.TryGetValue(theme.Id, out LayoutThemeOverride v) ? v : theme;
        }

        private static IEnumerable<LayoutThemeOverride> ConvertAdditionsToCommonType(
            IEnumerable<LayoutThemeAddition> additionThemes)
        {
            // Copies each addition into a new object with IsOverride false. The IsInstalled copied
            // here is the value FlagInstalledLayouts later reads for additions.
            return additionThemes.Select(x => new LayoutThemeOverride
                {
                    Id = x.Id,
                    Name = x.Name,
                    ThemeType = x.ThemeType,
                    ThemeAccessLevel = x.ThemeAccessLevel,
                    UserProfileId = x.UserProfileId,
                    FacilitySpecificOutputId = x.FacilitySpecificOutputId,
                    IsInstalled = x.IsInstalled,
                    IsOverride = false,
                    BasedOnMode = x.BasedOnMode,
                    Content = x.Content,
                    Settings = x.Settings
                })
                .ToArray();
        }
    }
}
