/*
 * Prepares a batch of layout theme overrides for storage by assigning an owner and serializing
 * content and settings on each theme. It then merges the whole batch through one repository call.
 */
using System;
using Meldemex.Core.Serialization;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.LayoutThemes;
using Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes.Layouts;
using Ixrorio.Contracts.Domain.PaperSettings;
using Ixrorio.Contracts.Domain.Themes.Layout;
using Ixrorio.Contracts.Specification.OutputSpecification.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.OutputClasses.Themes
{
    public class OverridesLayoutThemesPersister : IOverridesLayoutThemesPersister
    {
        private readonly IBulkLayoutThemeOverrideRepository _layoutThemeOverrideRepository;
        private readonly IObjectSerializer _serializer;

        public OverridesLayoutThemesPersister(IBulkLayoutThemeOverrideRepository layoutThemeOverrideRepository, IObjectSerializer serializer)
        {
            _layoutThemeOverrideRepository = layoutThemeOverrideRepository;
            _serializer = serializer;
        }

        public void Save(LayoutThemeOverride[] themes, Guid userId)
        {
            foreach (var theme in themes)
            {
                // At the default access level the theme belongs to userId; any other level clears
                // UserProfileId. For example, default gives userId and non-default gives null.
                theme.UserProfileId = theme.ThemeAccessLevel != default(ThemeAccessLevel) ? null : (Guid?) userId;
                var serializedContent = _serializer.Serialize(theme.Content);
                theme.SetSerializedContent(serializedContent);

                // Settings are serialized even when null; the serializer decides what is stored
                // then.
                var serializedSettings = _serializer.Serialize(theme.Settings);
                theme.SetSerializedSettings(serializedSettings);
            }
            // Merge runs only after every theme has been prepared, so a failure earlier in the
            // loop stores nothing.
            _layoutThemeOverrideRepository.Merge(themes);
        }
    }
}
