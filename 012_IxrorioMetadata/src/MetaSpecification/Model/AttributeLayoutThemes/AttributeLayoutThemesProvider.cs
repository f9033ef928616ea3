/*
 * Builds the full theme list: installed themes joined with addition themes, with each theme that
 * has an override of the same Id updated from that override. The merged list is built once,
 * lazily, and cached. Each GetAttributeLayouts call returns a new array over the cached themes,
 * and Initialize forces the first build. Loading the merge also triggers the loads of the three
 * source providers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    [ExcludeFromScan]
    public class AttributeLayoutThemesProvider : IAttributeLayoutThemesProvider
    {
        private readonly IAttributeLayoutThemeToAttributeLayoutThemeMapper _mapper;
        private readonly IInstalledAttributeLayoutThemeProvider _installedThemeProvider;
        private readonly IAdditionsAttributeLayoutThemeProvider _additionsThemeProvider;
        private readonly IOverridesAttributeLayoutThemesProvider _overridesThemesProvider;
        private Lazy<IEnumerable<AttributeLayoutTheme>> _themes;

        public AttributeLayoutThemesProvider(
            IAttributeLayoutThemeToAttributeLayoutThemeMapper mapper,
            IInstalledAttributeLayoutThemeProvider installedThemeProvider,
            IAdditionsAttributeLayoutThemeProvider additionsThemeProvider,
            IOverridesAttributeLayoutThemesProvider overridesThemesProvider
        )
        {
            _mapper = mapper;
            _installedThemeProvider = installedThemeProvider;
            _additionsThemeProvider = additionsThemeProvider;
            _overridesThemesProvider = overridesThemesProvider;

            // The build is deferred, so no source provider is queried until the first
            // GetAttributeLayouts or Initialize call.
            _themes = new Lazy<IEnumerable<AttributeLayoutTheme>>(() => Initialize(installedThemeProvider, additionsThemeProvider, overridesThemesProvider));
        }

        private IEnumerable<AttributeLayoutTheme> Initialize(IInstalledAttributeLayoutThemeProvider installedThemeProvider,
            IAdditionsAttributeLayoutThemeProvider additionsThemeProvider,
            IOverridesAttributeLayoutThemesProvider overridesThemesProvider
        )
        {
            var installedThemes = _installedThemeProvider.GetAttributeLayouts();
            var additionThemes = _additionsThemeProvider.GetAttributeLayouts();
            // Overrides are materialized once so the per-theme lookups below do not enumerate the
            // source again.
            var overrideThemes = _overridesThemesProvider.GetAttributeLayouts().ToArray();

            // Union uses AttributeLayoutTheme's default equality, which is by reference because
            // the class overrides no Equals. It only drops an instance that appears twice. An
            // installed theme and an addition theme with the same Id both stay in the result.
            var result = installedThemes.Union(additionThemes).ToArray();

            return result.Select(theme =>
            {
                // A theme with no override of the same Id is returned as is.
                if(!overrideThemes.Any(o => o.Id == theme.Id))
                {
                    return theme;
                }

                // Single throws InvalidOperationException if two overrides share the theme's Id.
                // Map writes into the theme object itself, which is the same object the source
                // provider holds. For example, a theme named "a" with an override named "b" comes
                // back named "b", with IsOverride taken from the override and IsInstalled
                // unchanged.
                return _mapper.Map(overrideThemes.Single(o => o.Id == theme.Id), theme);
            }).ToArray();
        }

        public void Initialize()
        {
            GetAttributeLayouts();
        }

        public IEnumerable<AttributeLayoutTheme> GetAttributeLayouts()
        {
            // A fresh array each call; the theme objects inside are the shared cached ones.
            return _themes.Value.ToArray();
        }
    }
}
