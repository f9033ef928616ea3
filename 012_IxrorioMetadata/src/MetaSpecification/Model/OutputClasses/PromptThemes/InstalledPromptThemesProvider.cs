/*
 * Builds the list of installed prompt themes from the items the data loader returns, turning each
 * one into a PromptItem with a localized name, parsed ids and a page layout. The projection is
 * wrapped in a Lazy, so the loader is called once, on the first call to either Initialize or
 * GetPromptThemes, and both then return that same sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Localization;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;
using Ixrorio.Metadata.MetaProperties;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.PromptThemes
{
    public class InstalledPromptThemesProvider : IInstalledPromptThemesProvider
    {
        private readonly IInstalledMetaPromptThemesItemsDataLoader dataLoader;
        readonly ILocalizedStrings _localizedStrings;
        private readonly Lazy<IEnumerable<PromptItem>> _metaPromptThemes;

        public InstalledPromptThemesProvider(IInstalledMetaPromptThemesItemsDataLoader dataLoader, ILocalizedStrings localizedStrings)
        {
            this.dataLoader = dataLoader;
            _localizedStrings = localizedStrings;
            // Select is deferred, so the cached value is a query: each enumeration of it repeats
            // the projection and yields new PromptItem objects.
            _metaPromptThemes = new Lazy<IEnumerable<PromptItem>>(() => InitializeInner());            
        }

        public void Initialize()
        {
            // Reading Value runs InitializeInner, which calls the loader; the result itself is
            // discarded.
            var force = _metaPromptThemes.Value;
        }

        public IEnumerable<PromptItem> GetPromptThemes()
        {
            return _metaPromptThemes.Value;
        }

        private IEnumerable<PromptItem> InitializeInner()
        {
            return this.dataLoader.GetMetaPromptThemesItems().Select(x =>
            {
                // new Guid throws on a string that is not a GUID. A null BasedOnModeType falls
                // back to its default value, and its text must name a BasedOnMode member, or
                // Enum.Parse throws.
                var item = new PromptItem
                {
                    Id = new Guid(x.Id),
                    FacilitySpecificOutputId = new Guid(x.ParentId),
                    Name = _localizedStrings[x.Name],
                    BasedOnMode = (Ixrorio.Core.Primitives.BasedOnMode)Enum.Parse(typeof(Ixrorio.Core.Primitives.BasedOnMode), x.BasedOnModeType.GetValueOrDefault().ToString()),
                    ThemeAccessLevel = ThemeAccessLevel.Public,
                    IsInstalled = true,
                    ThemeType = ThemeOutput.MetaPromptThemes,
                    Content = new PromptThemeContent
                    {
                        ShowFacilityType = true
                    }
                };
                item.Content.AddSiteStrings(x.SiteString.Select(p => p.Name.ToMetaPropertyKey().ToToken()));
                // Any location other than Middle maps to Bottom.
                item.Content.AddPageItems(x.Fields.Select(p => new PromptThemePageContent
                {
                    FacilityToken = p.Code,
                    Location = p.Location == PromptLocationType.Middle ? PromptLocation.Middle : PromptLocation.Bottom,
                    Order = p.Order,
                    Page = p.Page,
                    Property = p.Name.ToMetaPropertyKey().ToToken()
                }));
                return item;
            });
        }       
    }
}
