/*
 * Builds the list of installed layout themes from meta layout theme items and keeps it for the
 * lifetime of the instance. The constructor only sets up a Lazy. The first call to Initialize or
 * GetLayouts asks the data loader for items and turns each into a LayoutThemeOverride with
 * BuildTheme. It then passes the whole sequence through the based-on-mode provider, whose result
 * becomes the array that both methods share. Every built theme is public, marked installed, and
 * takes its paper settings from the layout defaults provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Domain.Themes.Layout;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Core.Primitives;
using Ixrorio.Metadata.MetaProperties;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
    [ExcludeFromScan]
    public class InstalledLayoutThemesProvider : IInstalledLayoutThemesProvider
    {
        private readonly IInstalledMetaLayoutThemesItemsDataLoader dataLoader;
        private readonly IBasedOnModeLayoutThemesProvider _basedOnModeLayoutThemesProvider;
        private readonly IMetaLayoutDefaultsProvider _metaLayoutDefaultsProvider;

        /// <summary>
        /// Holds the single built array. Lazy's default mode runs InitializeInner once even with
        /// concurrent callers, and if it throws, the same exception is rethrown on every later
        /// access.
        /// </summary>
        private readonly Lazy<LayoutThemeOverride[]> _layoutThemes;

        public InstalledLayoutThemesProvider(IInstalledMetaLayoutThemesItemsDataLoader dataLoader,
            IBasedOnModeLayoutThemesProvider basedOnModeLayoutThemesProvider,
            IMetaLayoutDefaultsProvider metaLayoutDefaultsProvider)
        {
            this.dataLoader = dataLoader;
            _basedOnModeLayoutThemesProvider = basedOnModeLayoutThemesProvider;
            _metaLayoutDefaultsProvider = metaLayoutDefaultsProvider;

            _layoutThemes = new Lazy<LayoutThemeOverride[]>(InitializeInner);
        }

        public void Initialize()
        {
            // Forces the lazy build so that loading and parsing failures surface here rather than
            // on the first GetLayouts call; the value itself is discarded.
            var firstCall = _layoutThemes.Value;
        }

        public LayoutThemeOverride[] GetLayouts()
        {
            // Returns the same array instance on every call, so a caller that changes an element
            // changes it for every later caller.
            return _layoutThemes.Value;
        }

        private LayoutThemeOverride[] InitializeInner()
        {
            // Select is deferred, so BuildTheme runs only as this sequence is enumerated, which
            // happens during or after the based-on-mode provider's GetThemes call.
            IEnumerable<LayoutThemeOverride> themes = dataLoader.GetMetaLayoutThemesItems()
                .Select(BuildTheme);

            return _basedOnModeLayoutThemesProvider.GetThemes(themes).ToArray();
        }

        private LayoutThemeOverride BuildTheme(MetaLayoutThemesItem x)
        {
            // Both the output type and the based-on mode fall back to defaults when the item
            // leaves them empty.
            ThemeOutput themeOutput = GetThemeOutputType(x);
            BasedOnMode basedOn = GetBaseOnModeType(x);
            // new Guid throws on a null or malformed Id or ParentId, which stops the whole lazy
            // build rather than skipping the one item.
            var layoutTheme = new LayoutThemeOverride
            {
                ThemeType = themeOutput,
                Id = new Guid(x.Id),
                FacilitySpecificOutputId = new Guid(x.ParentId),
                Name = x.Name,
                ThemeAccessLevel = ThemeAccessLevel.Public,
                BasedOnMode = basedOn,
                IsInstalled = true
            };

            // Each field name becomes one LayoutContent keyed by its meta property key token, in
            // the order the fields appear.
            IEnumerable<LayoutContent> layoutContents = x.Fields.Select(p => new LayoutContent
            {
                PropertyKey = p.Name.ToMetaPropertyKey().ToToken()
            });
            layoutTheme.AddProperties(layoutContents.ToArray());

            // Every theme gets its own new PaperSettings built from the defaults, so nothing in
            // the item affects paper, margins or fonts.
            layoutTheme.Settings = GetLayoutPaperSettings();

            return layoutTheme;
        }

        private BasedOnMode GetBaseOnModeType(MetaLayoutThemesItem x)
        {
            if (!x.BasedOnModeType.HasValue)
            {
                return BasedOnMode.LargeTextMode;
            }

            // Maps between the two enums by member name, not by number. The item's value is turned
            // into its name and parsed as a BasedOnMode, so a defined name with no BasedOnMode
            // counterpart throws ArgumentException.
            return (BasedOnMode)Enum.Parse(typeof(BasedOnMode), x.BasedOnModeType.Value.ToString());
        }

        private ThemeOutput GetThemeOutputType(MetaLayoutThemesItem x)
        {
            if (!x.ThemeOutputType.HasValue)
            {
                return ThemeOutput.Workflow;
            }

            // Uses the same name-based mapping as GetBaseOnModeType, with Workflow as the default
            // when the value is missing.
            return (ThemeOutput)Enum.Parse(typeof(ThemeOutput), x.ThemeOutputType.Value.ToString());
        }

        private PaperSettings GetLayoutPaperSettings()
        {
            return new PaperSettings
            {
                Paper = _metaLayoutDefaultsProvider.GetDefaultPaper(),
                Orientation = _metaLayoutDefaultsProvider.GetDefaultOrientation(),
                Margin = _metaLayoutDefaultsProvider.GetDefaultMargin(),
                Font = _metaLayoutDefaultsProvider.GetDefaultFont(),
                FontSize = (double)_metaLayoutDefaultsProvider.GetDefaultFontSize(),
                FontSizeMinimum = (double)_metaLayoutDefaultsProvider.GetDefaultUserSetMinimumFont(),
                FontSizeMaximum = (double)_metaLayoutDefaultsProvider.GetDefaultUserSetMaximumFont(),
                Gap = _metaLayoutDefaultsProvider.GetDefaultColumnSpacing(),
                PrintDateInFooter = _metaLayoutDefaultsProvider.GetDefaultPrintDateInFooter(),
                PrintOptionInHeader = _metaLayoutDefaultsProvider.GetDefaultPrintOptionInHeader()
            };
        }
    }
}
