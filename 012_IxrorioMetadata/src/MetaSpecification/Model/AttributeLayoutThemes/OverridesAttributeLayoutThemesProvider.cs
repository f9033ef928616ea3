using System;
using System.Collections.Generic;
using System.Linq;
using Meldemex.Core.Container.Scanning;
using Meldemex.Core.Serialization;
using Ixrorio.Contracts.Domain.PropertySources.Primitives;

namespace Ixrorio.Metadata.MetaSpecification.Model.AttributeLayoutThemes
{
    /// <summary>
    /// The customer's overrides of attribute layout themes, read like the additions
    /// (AdditionsAttributeLayoutThemeProvider) from the override repository.
    /// </summary>
    [ExcludeFromScan]
    public class OverridesAttributeLayoutThemesProvider : IOverridesAttributeLayoutThemesProvider
    {
        private readonly IObjectSerializer _objectSerializer;
        private readonly IAttributeLayoutThemeOverrideRepository _attributeLayoutThemeOverrideRepository;
        private readonly Lazy<IEnumerable<AttributeLayoutTheme>> _themes;

        public OverridesAttributeLayoutThemesProvider(IObjectSerializer objectSerializer, IAttributeLayoutThemeOverrideRepository attributeLayoutThemeOverrideRepository)
        {
            _objectSerializer = objectSerializer;
            _attributeLayoutThemeOverrideRepository = attributeLayoutThemeOverrideRepository;
            _themes = new Lazy<IEnumerable<AttributeLayoutTheme>>(InternalInitialize);
        }

        private IEnumerable<AttributeLayoutTheme> InternalInitialize()
        {
            return _attributeLayoutThemeOverrideRepository.GetAll().Select(theme =>
            new AttributeLayoutTheme
            {
                Id = theme.Id,
                Name = theme.Name,
                UserProfileId = theme.UserProfileId,
                ThemeAccessLevel = theme.ThemeAccessLevel,
                Attributes = _objectSerializer.Deserialize<PropertyCustomizationAttributeContent[]>(theme.SerializedContent)
                    .Select(attr => new PropertyCustomizationAttribute(attr.Name)).ToArray()
            }).ToArray();
        }

        public IEnumerable<AttributeLayoutTheme> GetAttributeLayouts()
        {
            return _themes.Value.ToArray();
        }

        public void Initialize()
        {
            GetAttributeLayouts();
        }
    }
}
