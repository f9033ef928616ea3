/*
 * Loads every stored layout theme override from the bulk repository on each call and fills in its
 * runtime fields, with no caching between calls. For each record, the serialized content is
 * deserialized as a single LayoutContent and added. Serialized settings become PaperSettings or
 * stay null, and IsOverride is set.
 */
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Extensions;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Domain.Themes.Layout;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes.DataEntryLayoutTheme
{
    public class OverridesLayoutThemesProvider : IOverridesLayoutThemesProvider
    {
        private readonly IBulkLayoutThemeOverrideRepository _layoutThemeOverrideRepository;
        private readonly IObjectSerializer _objectSerializer;

        public OverridesLayoutThemesProvider(IBulkLayoutThemeOverrideRepository layoutThemeOverrideRepository,
            IObjectSerializer objectSerializer)
        {
            _layoutThemeOverrideRepository = layoutThemeOverrideRepository;
            _objectSerializer = objectSerializer;
        }

        public IEnumerable<LayoutThemeOverride> GetLayouts()
        {
            // The repository's array is modified in place and returned as is.
            LayoutThemeOverride[] all = _layoutThemeOverrideRepository.GetAll();
            foreach (var layoutThemeOverride in all)
            {
                // SerializedContent holds one LayoutContent, wrapped into a one-element array for
                // AddProperties.
                layoutThemeOverride
                    .AddProperties(_objectSerializer.Deserialize<LayoutContent>(layoutThemeOverride.SerializedContent)
                        .WrapInEnumerable().ToArray());

                // A null SerializedSettings leaves Settings null instead of calling the
                // deserializer.
                layoutThemeOverride.Settings = layoutThemeOverride.SerializedSettings == null
                    ? null
                    : _objectSerializer.Deserialize<PaperSettings>(layoutThemeOverride.SerializedSettings);
                layoutThemeOverride.IsOverride = true;
            }

            return all;
        }
    }
}
